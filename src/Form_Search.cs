/*
 * Implements the photo search dialog. The caller sets SearchConditionData; Load_Form_Search copies
 * it into the folder list, the type check boxes and five condition lists, and the Add, Change and
 * Delete handlers edit those lists through small dialogs that refuse duplicates. Pressing Search
 * copies the controls back into SearchConditionData, keeps only folders that look like drive paths
 * and exist, and starts BackgroundWorker1_DoWork. DoWork walks the files and keeps those that pass
 * every non-empty condition group, where one matching entry passes a group. ProgressChanged shows
 * new matches as they arrive, RunWorkerCompleted unlocks the form, and the caller then reads
 * ResultFileJpgInfoArray and SearchConditionData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.IO;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;

namespace RensaVio
{
    public partial class Form_Search : Form
    {
        /// <summary>
        /// 検索した画像のリスト
        /// </summary>
        public List<Class_FileJpgInfo> ResultFileJpgInfoArray = new List<Class_FileJpgInfo>();
        /// <summary>
        /// 検索結果のリストの列名
        /// </summary>
        private Dictionary<string, int> columnNameNo_dic = new Dictionary<string, int>();
        /// <summary>
        /// 検索結果のリストの配置
        /// </summary>
        private Dictionary<string, HorizontalAlignment> columnNameAlignt_dic = new Dictionary<string, HorizontalAlignment>();
        /// <summary>
        /// 検索結果のリストの列ソート方法
        /// </summary>
        private Dictionary<string, Class_CompareLib.ComparerMode> columnNameCompare_dic = new Dictionary<string, Class_CompareLib.ComparerMode>();
        /// <summary>
        /// 実際に探したフォルダ
        /// </summary>
        private List<string> RealSearchFolders = new List<string>();

        /// <summary>
        /// Index into ResultFileJpgInfoArray of the first match not yet shown as a row.
        /// BackgroundWorker1_ProgressChanged adds rows from here up to Count and then moves it to
        /// that Count. Click_Search_button resets it to 0 together with the list and the rows.
        /// </summary>
        private int ResultFileJpgInfoArray_listAddedNo;
        /// <summary>
        /// Sorter attached to SearchResult_listView in the constructor.
        /// SearchResult_listView_ColumnClick changes its column or order and then calls Sort.
        /// </summary>
        private class_ListViewItemComparer listViewItemComparer;
        /// <summary>
        /// Title and prompt passed to Form_GetSearchString by both the add handler and the change
        /// handler of the address conditions.
        /// </summary>
        private string SearchAddressDialogTitle = "住所文字列";
        private string SearchAddressDialogGetStringLabel = "探す住所文字列";

        /// <summary>
        /// The same title and prompt pair, used by the file-name condition dialogs.
        /// </summary>
        private string SearchFileNameDialogTitle = "ファイル名文字列";
        private string SearchFileNameDialogGetStringLabel = "探すファイル名文字列";

        /// <summary>
        /// One check box per entry of Class_InitData.ImageExtensionType, in the same order, created
        /// in the constructor. The box text is the extension in upper case, and lower-casing it
        /// again gives the string stored in SearchImageTypes.
        /// </summary>
        private CheckBox[] SearchImageTypes_CheckBoxArray;

        /// <summary>
        /// メイン画面から指定された検索条件とかを保存するところ
        /// </summary>
        public SearchCondition SearchConditionData;

        /// <summary>
        /// 検索条件（SearchOption）
        /// </summary>
        private SearchOption SearchOptionFlg;
        /// <summary>
        /// 共通で利用するJpg情報抽出用データ
        /// </summary>
        private Class_FileJpgInfo FileJpgInfo;

        /// <summary>
        /// 検索条件を呼び出したフォーム。主にメッセージボックス表示などに利用
        /// </summary>
        private Form CallerForm;

        /// <summary>
        /// 検索が動作中かどうかの判断に利用。検索中にフォーム番破棄されないように。
        /// </summary>
        private bool SearchExcuteFlag;

        /// <summary>
        /// バックグラウンド処理で発生したエラー
        /// </summary>
        private string ErrMsg;

        /// <summary>
        /// 検索のためのクラス
        /// </summary>
        /// <param name="inForm">起動した親のフォーム</param>
        public Form_Search(Form inForm)
        {
            // The designer controls must exist before the tab drawing, the result columns and the
            // type check boxes below are set up on them.
            InitializeComponent();

            #region タブページに入力有無で色を付ける準備

            // 今回は単なるテキスト表示なのでFixed
            this.tabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
            // With OwnerDrawFixed every tab header is painted by tabControl1_DrawItem, which greys
            // out pages that hold no conditions. The this.Refresh() calls after each list change
            // make that repaint happen.
            this.tabControl1.DrawItem += new DrawItemEventHandler(this.tabControl1_DrawItem);

            #endregion

            // Kept for the take-position handlers, which size the map dialog from this form's
            // width and height.
            CallerForm = inForm;

            SearchExcuteFlag = false;
            // default(SearchCondition) leaves every list null. The caller has to assign
            // SearchConditionData, for example with new SearchCondition(...), before the form
            // loads, because Load_Form_Search enumerates each list and foreach over a null list
            // throws NullReferenceException.
            SearchConditionData = default(SearchCondition);

            // Fills the alignment and sort-mode dictionaries, keyed by column title. The header
            // loop below and makeColumnCompareArray look titles up in them.
            Class_CategoryManager.columnNameAlignt_Compare(columnNameAlignt_dic, columnNameCompare_dic);
            // Sized one below columnName_list because the loop skips entries equal to TitleMarker.
            // For example, 10 names with one marker among them give 9 headers.
            ColumnHeader[] columnHeader = new ColumnHeader[Class_CategoryManager.columnName_list.Length - 1];

            // x counts only the headers actually created, so it falls behind i once the marker has
            // been passed. If the marker is at i = 0, the name at i = 1 becomes column 0.
            int x = 0; for (int i = 0; i < Class_CategoryManager.columnName_list.Length; i++)
            {
                if (Class_CategoryManager.columnName_list[i] != Class_CategoryManager.TitleMarker)
                {
                    columnHeader[x] = new ColumnHeader();
                    columnHeader[x].Text = Class_CategoryManager.columnName_list[i];
                    // The alignment is looked up by title. A title with no entry in
                    // columnNameAlignt_dic makes the indexer throw KeyNotFoundException.
                    columnHeader[x].TextAlign = columnNameAlignt_dic[Class_CategoryManager.columnName_list[i]];
                    // Maps header text to its column index. BackgroundWorker1_ProgressChanged uses
                    // this map to put each value in its cell without depending on column order.
                    columnNameNo_dic[columnHeader[x].Text] = x;

                    x++;
                }
            }

            SearchResult_listView.Columns.AddRange(columnHeader);

            listViewItemComparer = new class_ListViewItemComparer();
            // Must run after AddRange, because makeColumnCompareArray reads Columns.Count and each
            // header's text to choose a compare mode per column.
            listViewItemComparer.ColumnModes = makeColumnCompareArray();
            this.SearchResult_listView.ListViewItemSorter = listViewItemComparer;

            // Sizes the columns to their header text while the list is still empty.
            // RunWorkerCompleted does this again after each search.
            SearchResult_listView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);

            // ファイルタイプのチェックボックスを設定
            SearchImageTypes_CheckBoxArray = new CheckBox[Class_InitData.ImageExtensionType.Length];
            // A width of 60 lets several type boxes share one row of the flow panel. An empty
            // SearchImageTypes list, meaning no box checked, lets every type through.
            for (int Typecount = 0; Typecount < Class_InitData.ImageExtensionType.Length; Typecount++)
            {
                SearchImageTypes_CheckBoxArray[Typecount] = new CheckBox();
                SearchImageTypes_CheckBoxArray[Typecount].Width = 60;
                // Upper case is for display only. Load_Form_Search and Set_SearchConditionData
                // lower-case the text before comparing it or storing it.
                SearchImageTypes_CheckBoxArray[Typecount].Text = Class_InitData.ImageExtensionType[Typecount].ToUpper();
                this.SearchTypes_flowLayoutPanel.Controls.Add(SearchImageTypes_CheckBoxArray[Typecount]);
            }
        }

        /// <summary>
        /// Copies SearchConditionData into the controls. It runs when the form is first shown, so
        /// the caller sets the data after construction and before showing the dialog.
        /// </summary>
        private void Load_Form_Search(object sender, EventArgs e)
        {
            // Folders come in without the drive-path or existence test. Click_Search_button checks
            // them when the search starts.
            foreach (string SearchFolderStr in this.SearchConditionData.SearchFolders)
            {
                SearchFolder_listBox.Items.Add(SearchFolderStr);
                // Search becomes usable once at least one folder is listed. With no folders it
                // stays disabled, as the designer sets it.
                Search_button.Enabled = true;
            }
            SearchSubFolder_checkBox.Checked = this.SearchConditionData.SearchSubFolder;
            for (int Typecount = 0; Typecount < SearchImageTypes_CheckBoxArray.Length; Typecount++)
            {
                // List.Contains is an exact, case-sensitive comparison, so a stored type is ticked
                // only if it equals the lower-cased box text.
                if (this.SearchConditionData.SearchImageTypes.Contains(SearchImageTypes_CheckBoxArray[Typecount].Text.ToLower()))
                {
                    SearchImageTypes_CheckBoxArray[Typecount].Checked = true;
                }
            }

            // Each entry is added with its display string and the struct itself. The struct is
            // what Set_SearchConditionData later reads back from ItemObjects.
            foreach (DateTimeSpan dateTimeSpanItem in this.SearchConditionData.SearchTakeDateSpans)
            {
                SearchTakeDate_ListBoxWithObject.addItem(dateTimeSpanItem.ToJpStr(), dateTimeSpanItem);
            }
            foreach (SearchString searchStringItem in this.SearchConditionData.SearchFileName)
            {
                SearchFileName_ListBoxWithObject.addItem(searchStringItem.ToSearchString(), searchStringItem);
            }
            foreach (DateTimeSpan dateTimeSpanItem in this.SearchConditionData.SearchLastWriteTimeSpans)
            {
                SearchLastWriteTime_ListBoxWithObject.addItem(dateTimeSpanItem.ToJpStr(), dateTimeSpanItem);
            }

            // Position areas and addresses share the position tab. Load order does not matter to
            // the search, because each group is tested on its own.
            foreach (PositionArea PositionAreaItem in this.SearchConditionData.SearchPositionAreas)
            {
                SearchTakePosition_listBoxWithObject.addItem(PositionAreaItem.ToAreaString(), PositionAreaItem);
            }
            foreach (SearchString SearchAreaItem in SearchConditionData.SearchTakeAddress)
            {
                SearchAddress_ListBoxWithObject.addItem(SearchAreaItem.ToSearchString(),SearchAreaItem);
            }
        }
        /// <summary>
        /// フォーム構造体に設定
        /// </summary>
        private void Set_SearchConditionData()
        {
            // Builds a fresh SearchCondition from the controls instead of editing the old one, so
            // entries deleted in the dialog disappear. The constructor argument is replaced by the
            // check box value a few lines below.
            SearchConditionData = new SearchCondition(false);
            foreach (string SearchFolder in SearchFolder_listBox.Items)
            {
                SearchConditionData.SearchFolders.Add(SearchFolder);
            }
            SearchConditionData.SearchSubFolder = SearchSubFolder_checkBox.Checked;
            for (int Typecount = 0; Typecount < SearchImageTypes_CheckBoxArray.Length; Typecount++)
            {
                if (SearchImageTypes_CheckBoxArray[Typecount].Checked)
                {
                    // Only checked types are stored. An empty list means no type restriction in
                    // BackgroundWorker1_DoWork.
                    SearchConditionData.SearchImageTypes.Add(SearchImageTypes_CheckBoxArray[Typecount].Text.ToLower());
                }
            }
            // Each ItemObjects list is copied in display order. An empty list turns that whole
            // condition group off during the search.
            foreach (DateTimeSpan DateTimeSpanItem in this.SearchTakeDate_ListBoxWithObject.ItemObjects)
            {
                SearchConditionData.SearchTakeDateSpans.Add(DateTimeSpanItem);
            }
            foreach (PositionArea PositionAreaItem in this.SearchTakePosition_listBoxWithObject.ItemObjects)
            {
                SearchConditionData.SearchPositionAreas.Add(PositionAreaItem);
            }
            foreach (SearchString SearchStringItem in this.SearchAddress_ListBoxWithObject.ItemObjects)
            {
                 SearchConditionData.SearchTakeAddress.Add(SearchStringItem);
            }
            foreach (SearchString SearchStringItem in this.SearchFileName_ListBoxWithObject.ItemObjects)
            {
                SearchConditionData.SearchFileName.Add(SearchStringItem);
            }
            foreach (DateTimeSpan DateTimeSpanItem in this.SearchLastWriteTime_ListBoxWithObject.ItemObjects)
            {
                SearchConditionData.SearchLastWriteTimeSpans.Add(DateTimeSpanItem);
            }
        }

        /// <summary>
        /// Starts a search. It locks the inputs, takes a snapshot of the conditions, keeps only
        /// usable folders and hands them to the background worker.
        /// BackgroundWorker1_RunWorkerCompleted undoes the locking.
        /// </summary>
        private void Click_Search_button(object sender, EventArgs e)
        {
            // A second start while the worker runs is ignored. RunWorkerAsync would throw
            // InvalidOperationException on a busy worker.
            if (this.backgroundWorker1.IsBusy) return;
            //検索時はボタン等の操作を無効に
            Search_button.Enabled = false;
            // Cancel and every condition group are disabled along with the buttons. Neither the
            // conditions nor the dialog result can change while the worker reads
            // SearchConditionData.
            stop_button.Enabled = true;
            OK_button.Enabled = false;
            Cancel_button.Enabled = false;
            SearchFolder_groupBox.Enabled = false;
            SearchTypes_groupBox.Enabled = false;
            SearchTakeDate_groupBox.Enabled = false;
            SearchTakePosition_groupBox.Enabled = false;
            SearchAddress_groupBox.Enabled = false;
            SearchFileName_groupBox.Enabled = false;
            SearchLastWriteTime_groupBox.Enabled = false;

            // While this is true, FormClosing_Form_Search cancels every close request. The form
            // and its controls stay alive until RunWorkerCompleted clears it.
            SearchExcuteFlag = true;

            this.FormSearch_toolStripStatusLabel.Text = "検索を開始しました。";

            //やり取りするための情報を設定
            this.backgroundWorker1.WorkerReportsProgress = true;
            // These two settings let DoWork call ReportProgress and let Click_stop_button call
            // CancelAsync. Without them those calls throw InvalidOperationException.
            this.backgroundWorker1.WorkerSupportsCancellation = true;

            // 検索条件設定
            Set_SearchConditionData();

            // The worker thread passes SearchOptionFlg to EnumerateFiles. AllDirectories walks
            // every nested folder, and TopDirectoryOnly reads only the listed folder itself.
            SearchOptionFlg = (SearchConditionData.SearchSubFolder ? System.IO.SearchOption.AllDirectories : System.IO.SearchOption.TopDirectoryOnly);


            // The results, the shown-row index, the rows and the usable-folder list all start
            // empty, so a new search never mixes with the previous one.
            ResultFileJpgInfoArray.Clear();
            ResultFileJpgInfoArray_listAddedNo = 0;
            SearchResult_listView.Items.Clear();
            // RealSearchFolders is the list the worker iterates, so it is rebuilt from
            // SearchConditionData.SearchFolders on every run.
            RealSearchFolders.Clear();

            // 検索所にドライブ名が含まれているかを確認
            foreach (string searchFolder in SearchConditionData.SearchFolders)
            {
                // The path must start with one character and a colon, for example "C:\Photos", or a single "/". A
                // UNC path such as "\\server\share" fails and is skipped with a warning, which is
                // why the message suggests mapping a drive.
                if (!Regex.IsMatch(searchFolder, "^(.:|/(?!/))"))
                {
                    Form1.LogOut.LogStringOut("Form_Search", "検索時に指定フォルダの最初がドライブ名ではない" + searchFolder);

                    MessageBox.Show(searchFolder + " は検索できないので、スキップします。ネットワークパスの場合は、ドライブ設定してください。", "検索",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (!Directory.Exists(searchFolder))
                {
                    // The path passes the syntax test but is missing or not ready, such as a drive
                    // with no media. It is skipped with a warning and the other folders are still
                    // searched.
                    Form1.LogOut.LogStringOut("Form_Search", "検索時に指定フォルダは存在しないまたは準備ができていない:" + searchFolder);

                    MessageBox.Show(searchFolder + " の準備ができていないので、スキップします。", "検索",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // Only folders passing both tests reach the worker. If none do, the worker
                    // still runs and finishes with zero results.
                    RealSearchFolders.Add(searchFolder);
                }
            }

            // バックグラウンド処理
            backgroundWorker1.RunWorkerAsync(10);
        }

        /// <summary>
        /// 検索停止ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Click_stop_button(object sender, EventArgs e)
        {
            // The button is disabled at once so the request goes out once. The worker notices
            // CancellationPending before its next folder or file, so the search stops shortly
            // after the click rather than instantly.
            stop_button.Enabled = false;
            backgroundWorker1.CancelAsync();
        }

        /// <summary>
        /// Adds a folder chosen in the browser. Exact duplicates are refused first, and then the
        /// drive-path and existence tests that Click_Search_button uses are applied.
        /// </summary>
        private void Click_SearchFolderAdd_button(object sender, EventArgs e)
        {
            FolderBrowserDialog FolderBrowserDialog = new FolderBrowserDialog();

            FolderBrowserDialog.ShowNewFolderButton = false;
            FolderBrowserDialog.Description = "探す場所のフォルダ選択";

            if (FolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                Form1.LogOut.LogStringOut("Form1", FolderBrowserDialog.SelectedPath.ToString());

                foreach (string SearchItem in SearchFolder_listBox.Items)
                {
                    // The comparison is ordinal and case-sensitive, so two spellings of a path
                    // that differ only in letter case are both accepted.
                    if (SearchItem == FolderBrowserDialog.SelectedPath)
                    {
                        MessageBox.Show(FolderBrowserDialog.SelectedPath + " は既に存在しています。", "検索",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                // Folders are checked with the same local-path and existence rules here as at
                // search time. At search time they are checked again, because a drive can
                // disappear in between.
                if (Regex.IsMatch(FolderBrowserDialog.SelectedPath, "^(.:|/(?!/))"))
                {
                    if (Directory.Exists(FolderBrowserDialog.SelectedPath))
                    {
                        SearchFolder_listBox.Items.Add(FolderBrowserDialog.SelectedPath);
                        // One valid folder is enough to allow a search.
                        Search_button.Enabled = true;
                    }
                    else
                    {
                        Form1.LogOut.LogStringOut("Form_Search", "フォルダ指定時に指定フォルダは存在しないまたは準備ができていない:" + FolderBrowserDialog.SelectedPath);

                        MessageBox.Show(FolderBrowserDialog.SelectedPath + " の準備ができていません。", "検索",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    Form1.LogOut.LogStringOut("Form_Search", "フォルダ指定時に指定フォルダの最初がドライブ名ではない" + FolderBrowserDialog.SelectedPath);
                    MessageBox.Show(FolderBrowserDialog.SelectedPath + " は検索できません。ネットワークパスの場合は、ドライブ設定してください。", "検索",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Builds one ComparerMode per list column, in column order, by looking up each header's
        /// text in columnNameCompare_dic. A header with no entry there makes the indexer throw
        /// KeyNotFoundException.
        /// </summary>
        private Class_CompareLib.ComparerMode[] makeColumnCompareArray()
        {
            Class_CompareLib.ComparerMode[] outArray = new Class_CompareLib.ComparerMode[SearchResult_listView.Columns.Count];

            for (int i = 0; i < outArray.Length; i++)
            {
                outArray[i] = columnNameCompare_dic[SearchResult_listView.Columns[i].Text];
            }

            return outArray;
        }
        private void Click_SearchFolderDel_button(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so the click then does nothing.
            if (SearchFolder_listBox.SelectedIndex >= 0)
            {
                // Remove deletes the first item that equals the selected string.
                SearchFolder_listBox.Items.Remove(SearchFolder_listBox.Items[SearchFolder_listBox.SelectedIndex]);

                // With the last folder gone there is nothing to search, so Search is disabled
                // again.
                if (SearchFolder_listBox.Items.Count < 1)
                {
                    Search_button.Enabled = false;
                }
            }
        }

        /// <summary>
        /// A normal click stores the clicked column index in the comparer and re-sorts the list.
        /// The -1 and -2 branches set ascending or descending order instead of a column.
        /// </summary>
        private void SearchResult_listView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == -1)
            {
                listViewItemComparer.Order = SortOrder.Ascending;
            }
            else if (e.Column == -2)
            {
                listViewItemComparer.Order = SortOrder.Descending;
            }
            else
            {
                // How rows compare within this column is decided by the ColumnModes array that the
                // constructor passed to class_ListViewItemComparer.
                listViewItemComparer.Column = e.Column;
            }

            // Perform the sort with these new sort options.
            this.SearchResult_listView.Sort();
        }

        #region バックグラウンド処理

        /// <summary>
        /// Runs on the worker thread. For each usable folder it enumerates every file. A file must
        /// pass the hidden test and the type list, then the take-date, position, address, file-name
        /// and last-write groups, in that order. The first group that fails skips the file with
        /// continue. An empty group lets every file through, and inside a group one matching entry
        /// is enough.
        /// </summary>
        private void BackgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;

            // "*" takes every file. The image-type filter is applied to each file below, not
            // through the pattern.
            string SearchPattern = "*";
            // Cleared on each run. Every folder that throws appends one line, and
            // RunWorkerCompleted shows the text when it is not empty.
            ErrMsg = "";

            foreach (String SearchFolder in RealSearchFolders)
            {
                // The try wraps one folder. An exception, for example an inaccessible subfolder
                // met during enumeration, ends that folder only, and the loop goes on to the next
                // one.
                try
                {
                    // Checked before each folder as well as before each file. Setting e.Cancel
                    // makes RunWorkerCompleted see Cancelled.
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // EnumerateFiles yields names lazily, so files are tested while the walk is
                    // still going. Errors from the walk surface inside the loop and are caught by
                    // this folder's try.
                    IEnumerable<string> srcFolderNames = System.IO.Directory.EnumerateFiles(SearchFolder, SearchPattern, SearchOptionFlg);

                    // Counts files seen in this folder, not matches. It serves only as the
                    // progress argument and restarts at 0 for each folder.
                    int ProgressNumber = 0;
                    foreach (string SearchFile in srcFolderNames)
                    {
                        // This per-file check makes Stop take effect inside a large folder.
                        // Returning ends the whole search, not only the current folder.
                        if (worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        // FileJpgInfo is the shared field, not a local. ProgressChanged reads it
                        // on the UI thread to show which folder is being searched.
                        FileJpgInfo = new Class_FileJpgInfo(SearchFile, Form1.InitData);
                        // Reported before this file is tested. A match added below therefore
                        // appears at the next report, or at the report sent after the folder loop.
                        worker.ReportProgress(ProgressNumber);
                        ProgressNumber++;

                        //非表示ファイルは検索の対象としない
                        if ((FileJpgInfo.FileInfo.Attributes & System.IO.FileAttributes.Hidden) != System.IO.FileAttributes.Hidden
                            || Form1.InitData.Dt.DispHiddenFile)
                        {
                            #region 画像タイプセット

                            // Reached for files that are not hidden, or for hidden ones when
                            // DispHiddenFile is set. Extensions are lower-cased and matched
                            // exactly, so a file named photo.JPG is judged as ".jpg".
                            if (SearchConditionData.SearchImageTypes.Count > 0)
                            {
                                // When a link target was detected, the target's extension decides,
                                // and the link file's own extension is not looked at.
                                if (FileJpgInfo.LinkFileInfo != null)
                                { 
                                    if (!SearchConditionData.SearchImageTypes.Contains(FileJpgInfo.LinkFileInfo.Extension.ToLower()))
                                    {
                                        continue;
                                    }
                                }
                                else
                                {
                                    if (!SearchConditionData.SearchImageTypes.Contains(FileJpgInfo.FileInfo.Extension.ToLower()))
                                    {
                                        continue;
                                    }
                                }
                            }

                            #endregion

                            // The remaining conditions inspect JpgInfo: the link target's data
                            // when there is a link, the file itself otherwise. The entry added to
                            // the results at the end is still FileJpgInfo, the file found in the
                            // folder.
                            Class_FileJpgInfo JpgInfo;
                            //リンクファイルが検知できた場合は、リンク先JPGのJPG情報をJPG情報取得に設定
                            if (FileJpgInfo.LinkFileInfo != null)
                            {
                                JpgInfo = new Class_FileJpgInfo(FileJpgInfo.LinkFileInfo.FullName, Form1.InitData);
                            }
                            else
                            {
                                // No new object here: for plain files JpgInfo and FileJpgInfo are
                                // the same object.
                                JpgInfo = FileJpgInfo;
                            }

                            #region 撮影時刻

                            // initDateTime marks an unset bound. Both bounds unset means the entry
                            // looks for photos with no take date. One unset bound gives an open
                            // range, two set bounds a closed range, and every bound is inclusive.
                            // For example, Top 2021-03-01 00:00 with End unset keeps a photo taken
                            // exactly then and any later one.
                            if (SearchConditionData.SearchTakeDateSpans.Count > 0)
                            {
                                bool SearchTakeDateFlg = false;
                                foreach (DateTimeSpan TakeDateSpanItem in SearchConditionData.SearchTakeDateSpans)
                                {
                                    // This entry matches only photos whose TakeDate equals
                                    // initDateTime. The range branches below skip such photos, so
                                    // one photo is never matched by both kinds of entry.
                                    if (TakeDateSpanItem.TopDateTime == Form1.InitData.Dt.initDateTime && TakeDateSpanItem.EndDateTime == Form1.InitData.Dt.initDateTime)
                                    {
                                        // 撮影時刻不明で探しているとき
                                        if (JpgInfo.JpgInfo.TakeDate == Form1.InitData.Dt.initDateTime)
                                        {
                                            SearchTakeDateFlg = true;
                                        }
                                    }
                                    else
                                    {
                                        // 撮影時刻を探しているとき
                                        if (JpgInfo.JpgInfo.TakeDate != Form1.InitData.Dt.initDateTime)
                                        {
                                            // Upper bound only: kept when TakeDate is at or before
                                            // End.
                                            if (TakeDateSpanItem.TopDateTime == Form1.InitData.Dt.initDateTime && TakeDateSpanItem.EndDateTime != Form1.InitData.Dt.initDateTime)
                                            {
                                                // この時刻以前ということ
                                                if (DateTime.Compare(JpgInfo.JpgInfo.TakeDate, TakeDateSpanItem.EndDateTime) <= 0)
                                                {
                                                    SearchTakeDateFlg = true;
                                                }
                                            }
                                            else if (TakeDateSpanItem.TopDateTime != Form1.InitData.Dt.initDateTime && TakeDateSpanItem.EndDateTime == Form1.InitData.Dt.initDateTime)
                                            {
                                                // この時刻以降ということ
                                                if (DateTime.Compare(TakeDateSpanItem.TopDateTime, JpgInfo.JpgInfo.TakeDate) <= 0)
                                                {
                                                    SearchTakeDateFlg = true;
                                                }
                                            }
                                            else if (TakeDateSpanItem.TopDateTime != Form1.InitData.Dt.initDateTime && TakeDateSpanItem.EndDateTime != Form1.InitData.Dt.initDateTime)
                                            {
                                                // 並んでいるということ
                                                if (DateTime.Compare(TakeDateSpanItem.TopDateTime, JpgInfo.JpgInfo.TakeDate) <= 0)
                                                {
                                                    // Both bounds: Top <= TakeDate and TakeDate <= End.
                                                    // For example, Top 2020-01-01 00:00 and End
                                                    // 2020-12-31 23:59:59 keep a photo from 2020-06-15
                                                    // but not one from 2021-01-01.
                                                    if (DateTime.Compare(JpgInfo.JpgInfo.TakeDate, TakeDateSpanItem.EndDateTime) <= 0)
                                                    {
                                                        SearchTakeDateFlg = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // No entry matched, so the file is dropped here and the later
                                // groups are never evaluated for it.
                                if (!SearchTakeDateFlg)
                                {
                                    continue;
                                }

                            }
                            #endregion

                            #region 撮影位置

                            // A photo counts as having no position when its latitude or its
                            // longitude equals the converted initIdoKeido value. Such a photo is
                            // kept only by an UnKnown entry. A photo with a position is never kept
                            // by an UnKnown entry, because the switch has no case for that type.
                            if (SearchConditionData.SearchPositionAreas.Count > 0)
                            {
                                bool SearchPositionAreaFlg = false;
                                foreach (PositionArea TakePositionAreaItem in SearchConditionData.SearchPositionAreas)
                                {
                                    if (JpgInfo.JpgInfo.IdoValue == class_JpgInfo.IdoKeido2Value(Form1.InitData.Dt.initIdoKeido) ||
                                        JpgInfo.JpgInfo.KeidoValue == class_JpgInfo.IdoKeido2Value(Form1.InitData.Dt.initIdoKeido))
                                    {
                                        // 撮影位置不明で探しているとき
                                        if (TakePositionAreaItem.AreaType == enum_AreaType.UnKnown)
                                        {
                                            SearchPositionAreaFlg = true;
                                        }
                                    }
                                    else
                                    {
                                        switch (TakePositionAreaItem.AreaType)
                                        {
                                            case enum_AreaType.NorthFrom1:
                                                // Kept when compIdo(first latitude, photo latitude)
                                                // is 0 or positive. SouthFrom1 uses the opposite
                                                // sign, and EastFrom1 and WestFrom1 do the same with
                                                // compKeido. A result of 0 counts, so a photo
                                                // exactly on the line is kept.
                                                if (0 <= Class_GeoLib.compIdo(TakePositionAreaItem.Ido_First_double, JpgInfo.JpgInfo.IdoValue))
                                                {
                                                    SearchPositionAreaFlg = true;
                                                }
                                                break;
                                            case enum_AreaType.SouthFrom1:
                                                if (0 >= Class_GeoLib.compIdo(TakePositionAreaItem.Ido_First_double, JpgInfo.JpgInfo.IdoValue))
                                                {
                                                    SearchPositionAreaFlg = true;
                                                }
                                                break;
                                            case enum_AreaType.EastFrom1:
                                                if (0 <= Class_GeoLib.compKeido(TakePositionAreaItem.Keido_First_double, JpgInfo.JpgInfo.KeidoValue))
                                                {
                                                    SearchPositionAreaFlg = true;
                                                }
                                                break;
                                            case enum_AreaType.WestFrom1:
                                                if (0 >= Class_GeoLib.compKeido(TakePositionAreaItem.Keido_First_double, JpgInfo.JpgInfo.KeidoValue))
                                                {
                                                    SearchPositionAreaFlg = true;
                                                }
                                                break;
                                            case enum_AreaType.SquareFrom12:
                                                // The two corners are first ordered into LadN/LadS
                                                // and LngW/LngE with the same compare functions, so
                                                // the user may give the corners in either order.
                                                double LadN, LadS, LngW, LngE;

                                                // 南北指定配置セット
                                                if (0 >= Class_GeoLib.compIdo(TakePositionAreaItem.Ido_First_double, TakePositionAreaItem.Ido_Second_double))
                                                {
                                                    LadN = TakePositionAreaItem.Ido_First_double;
                                                    LadS = TakePositionAreaItem.Ido_Second_double;
                                                }
                                                else
                                                {
                                                    LadS = TakePositionAreaItem.Ido_First_double;
                                                    LadN = TakePositionAreaItem.Ido_Second_double;
                                                }

                                                // 東西指定配置セット
                                                if (0 <= Class_GeoLib.compKeido(TakePositionAreaItem.Keido_First_double, TakePositionAreaItem.Keido_Second_double))
                                                {
                                                    LngW = TakePositionAreaItem.Keido_First_double;
                                                    LngE = TakePositionAreaItem.Keido_Second_double;
                                                }
                                                else
                                                {
                                                    LngE = TakePositionAreaItem.Keido_First_double;
                                                    LngW = TakePositionAreaItem.Keido_Second_double;
                                                }
                                                // The square is the intersection of EastFrom1 at
                                                // LngW, WestFrom1 at LngE, NorthFrom1 at LadS and
                                                // SouthFrom1 at LadN. Each test uses the same sign
                                                // as the one-sided case facing that way, boundaries
                                                // included.
                                                if (0 <= Class_GeoLib.compKeido(LngW,JpgInfo.JpgInfo.KeidoValue) && 0 >= Class_GeoLib.compKeido(LngE, JpgInfo.JpgInfo.KeidoValue)
                                                     && 0 <= Class_GeoLib.compIdo(LadS,JpgInfo.JpgInfo.IdoValue) && 0 >= Class_GeoLib.compIdo(LadN, JpgInfo.JpgInfo.IdoValue))
                                                {
                                                    SearchPositionAreaFlg = true;
                                                }
                                                break;
                                        }
                                    }
                                }

                                if (!SearchPositionAreaFlg)
                                {
                                    continue;
                                }
                            }
                            #endregion

                            #region 住所

                            if (SearchConditionData.SearchTakeAddress.Count > 0)
                            {
                                // The flag for the address group. Any entry that matches sets it.
                                bool SearchPositionAreaFlg = false;

                                // The address, and every pattern except regular expressions, is
                                // converted to full width with StrConv Wide, so half-width and
                                // full-width forms of the same letters, digits or kana compare
                                // equal. Regex patterns are used as typed, and they are tested
                                // against the full-width address.
                                string searchTarget = Strings.StrConv(JpgInfo.JpgInfo.Address, VbStrConv.Wide, 0);
                                string searchPattern;
                               
                                foreach (SearchString SearchPositionAreaItem in SearchConditionData.SearchTakeAddress)
                                {
                                    if (SearchPositionAreaItem.StrigType == enum_StrigType.RegularEx)
                                    {
                                        searchPattern = SearchPositionAreaItem.StringData;
                                    }
                                    else
                                    {
                                        searchPattern = Strings.StrConv(SearchPositionAreaItem.StringData, VbStrConv.Wide, 0);
                                    }
                                    
                                    // StartsWith and EndsWith are called with ignoreCase true and
                                    // a null culture, and IndexOf with CurrentCultureIgnoreCase.
                                    // All of them ignore case under the current culture.
                                    switch (SearchPositionAreaItem.StrigType)
                                    {
                                        case enum_StrigType.BeginFrom:
                                            if (searchTarget.StartsWith(searchPattern, true, null))
                                            {
                                                SearchPositionAreaFlg = true;
                                            }
                                            break;

                                        case enum_StrigType.EndBy:
                                            if (searchTarget.EndsWith(searchPattern, true, null))
                                            {
                                                SearchPositionAreaFlg = true;
                                            }
                                            break;
                                        case enum_StrigType.Contain:
                                            if (0 <= searchTarget.IndexOf(searchPattern, StringComparison.CurrentCultureIgnoreCase))
                                            {
                                                SearchPositionAreaFlg = true;
                                            }
                                            break;
                                        case enum_StrigType.NotContain:
                                            // Parsed as (0 <= IndexOf(...)) == false, meaning the
                                            // pattern occurs nowhere in the address.
                                            if (0 <= searchTarget.IndexOf(searchPattern, StringComparison.CurrentCultureIgnoreCase) == false)
                                            {
                                                SearchPositionAreaFlg = true;
                                            }
                                            break;
                                        case enum_StrigType.ContainEach:
                                            // Words are split on the full-width space U+3000.
                                            // After the Wide conversion a typed half-width space
                                            // is full width too, so either separator works. Every
                                            // word must occur. An empty piece from doubled spaces
                                            // always passes, because IndexOf of an empty string
                                            // returns 0.
                                            string[] SeachWords_ContainEach = searchPattern.Split('　');

                                            SearchPositionAreaFlg = true;
                                            foreach (string SeachWord_ContainEach in SeachWords_ContainEach)
                                            {
                                                string SeachWord = SeachWord_ContainEach;

                                                if (0 <= searchTarget.IndexOf(SeachWord, StringComparison.CurrentCultureIgnoreCase) == false)
                                                {
                                                    SearchPositionAreaFlg = false;
                                                    break;
                                                }
                                            }
                                            break;
                                        case enum_StrigType.NotContainEach:
                                            string[] SeachWords_NotContainEach = searchPattern.Split('　');

                                            SearchPositionAreaFlg = true;
                                            int notCount = 0;
                                            foreach (string SeachWord_NotContainEach in SeachWords_NotContainEach)
                                            {
                                                string SeachWord = SeachWord_NotContainEach;

                                                if (SeachWord != "" && 0 <= searchTarget.IndexOf(SeachWord, StringComparison.CurrentCultureIgnoreCase))
                                                {
                                                    notCount++;
                                                }
                                            }
                                            if (notCount > 0)
                                            {
                                                SearchPositionAreaFlg = false;
                                            }
                                            break;
                                        case enum_StrigType.RegularEx:
                                            // Options come from SearchptioRegexOption. An invalid
                                            // pattern makes Regex.IsMatch throw ArgumentException,
                                            // which the per-folder catch records, and that ends
                                            // the folder.
                                            if (Regex.IsMatch(searchTarget, searchPattern, Form1.InitData.Dt.SearchptioRegexOption))
                                            {
                                                SearchPositionAreaFlg = true;
                                            }
                                            break;

                                        default:
                                            // The remaining type, UnKnown, means "no address": it
                                            // matches only when the converted address is empty.
                                            if (searchTarget == "")
                                            {
                                                SearchPositionAreaFlg = true;
                                            }
                                            break;
                                    }

                                    // Stops at the first matching entry, so the entries of a group
                                    // act as alternatives.
                                    if (SearchPositionAreaFlg)
                                    {
                                        break;
                                    }
                                }

                                if (!SearchPositionAreaFlg)
                                {
                                    continue;
                                }
                            }

                            #endregion

                            #region  画像ファイル名

                            if (SearchConditionData.SearchFileName.Count > 0)
                            {
                                bool SearchFileNameflg = false;

                                // The target is the name without its extension, taken from JpgInfo
                                // (the link target when there is one) and widened like the
                                // address. For example, "IMG_0012.JPG" is compared as the
                                // full-width form of "IMG_0012".
                                string searchTarget = Strings.StrConv(System.IO.Path.GetFileNameWithoutExtension(JpgInfo.FileInfo.Name), VbStrConv.Wide, 0);
                                string searchPattern;

                                foreach (SearchString SearchFileNameItem in SearchConditionData.SearchFileName)
                                {
                                    if (SearchFileNameItem.StrigType == enum_StrigType.RegularEx)
                                    {
                                        searchPattern = SearchFileNameItem.StringData;
                                    }
                                    else
                                    {
                                        searchPattern = Strings.StrConv(SearchFileNameItem.StringData, VbStrConv.Wide, 0);
                                    }

                                    // Same match rules as the address group. The default case
                                    // still matches an empty name, but the file-name dialogs hide
                                    // the unknown choice.
                                    switch (SearchFileNameItem.StrigType)
                                    {
                                        case enum_StrigType.BeginFrom:
                                            if (searchTarget.StartsWith(searchPattern, true, null))
                                            {
                                                SearchFileNameflg = true;
                                            }
                                            break;

                                        case enum_StrigType.EndBy:
                                            if (searchTarget.EndsWith(searchPattern, true, null))
                                            {
                                                SearchFileNameflg = true;
                                            }
                                            break;
                                        case enum_StrigType.Contain:
                                            if (0 <= searchTarget.IndexOf(searchPattern, StringComparison.CurrentCultureIgnoreCase))
                                            {
                                                SearchFileNameflg = true;
                                            }
                                            break;
                                        case enum_StrigType.NotContain:
                                            if (0 <= searchTarget.IndexOf(searchPattern, StringComparison.CurrentCultureIgnoreCase) == false)
                                            {
                                                SearchFileNameflg = true;
                                            }
                                            break;
                                        case enum_StrigType.ContainEach:
                                            string[] SeachWords_ContainEach = searchPattern.Split('　');

                                            SearchFileNameflg = true;
                                            foreach (string SeachWord_ContainEach in SeachWords_ContainEach)
                                            {
                                                string SeachWord = SeachWord_ContainEach;

                                                if (0 <= searchTarget.IndexOf(SeachWord, StringComparison.CurrentCultureIgnoreCase) == false)
                                                {
                                                    SearchFileNameflg = false;
                                                    break;
                                                }
                                            }
                                            break;
                                        case enum_StrigType.NotContainEach:
                                            string[] SeachWords_NotContainEach = searchPattern.Split('　');

                                            SearchFileNameflg = true;
                                            int notCount = 0;
                                            foreach (string SeachWord_NotContainEach in SeachWords_NotContainEach)
                                            {
                                                string SeachWord = SeachWord_NotContainEach;

                                                if (SeachWord != "" && 0 <= searchTarget.IndexOf(SeachWord, StringComparison.CurrentCultureIgnoreCase))
                                                {
                                                    notCount++;
                                                }
                                            }
                                            if (notCount > 0)
                                            {
                                                SearchFileNameflg = false;
                                            }
                                            break;
                                        case enum_StrigType.RegularEx:
                                            if (Regex.IsMatch(searchTarget, searchPattern, Form1.InitData.Dt.SearchptioRegexOption))
                                            {
                                                SearchFileNameflg = true;
                                            }
                                            break;
                                        default:
                                            if (searchTarget == "")
                                            {
                                                SearchFileNameflg = true;
                                            }
                                            break;
                                    }

                                    if (SearchFileNameflg)
                                    {
                                        break;
                                    }
                                }

                                if (!SearchFileNameflg)
                                {
                                    continue;
                                }
                            }

                            #endregion

                            #region ファイル更新時刻

                            // Same range logic as the take date, applied to
                            // JpgInfo.FileInfo.LastWriteTime. The both-unset case compares the
                            // write time with initDateTime.
                            if (SearchConditionData.SearchLastWriteTimeSpans.Count > 0)
                            {
                                bool SearchTakeDateFlg = false;
                                foreach (DateTimeSpan LastWriteTimeSpanItem in SearchConditionData.SearchLastWriteTimeSpans)
                                {
                                    if (LastWriteTimeSpanItem.TopDateTime == Form1.InitData.Dt.initDateTime && LastWriteTimeSpanItem.EndDateTime == Form1.InitData.Dt.initDateTime)
                                    {
                                        // 更新時刻不明で探しているとき
                                        if (JpgInfo.FileInfo.LastWriteTime == Form1.InitData.Dt.initDateTime)
                                        {
                                            SearchTakeDateFlg = true;
                                        }
                                    }
                                    else
                                    {
                                        // 更新時刻を探しているとき
                                        if (JpgInfo.FileInfo.LastWriteTime != Form1.InitData.Dt.initDateTime)
                                        {
                                            if (LastWriteTimeSpanItem.TopDateTime == Form1.InitData.Dt.initDateTime && LastWriteTimeSpanItem.EndDateTime != Form1.InitData.Dt.initDateTime)
                                            {
                                                // この時刻以前ということ
                                                if (DateTime.Compare(JpgInfo.FileInfo.LastWriteTime, LastWriteTimeSpanItem.EndDateTime) <= 0)
                                                {
                                                    SearchTakeDateFlg = true;
                                                }
                                            }
                                            else if (LastWriteTimeSpanItem.TopDateTime != Form1.InitData.Dt.initDateTime && LastWriteTimeSpanItem.EndDateTime == Form1.InitData.Dt.initDateTime)
                                            {
                                                // この時刻以降ということ
                                                if (DateTime.Compare(LastWriteTimeSpanItem.TopDateTime, JpgInfo.FileInfo.LastWriteTime) <= 0)
                                                {
                                                    SearchTakeDateFlg = true;
                                                }
                                            }
                                            else if (LastWriteTimeSpanItem.TopDateTime != Form1.InitData.Dt.initDateTime && LastWriteTimeSpanItem.EndDateTime != Form1.InitData.Dt.initDateTime)
                                            {
                                                // 並んでいるということ
                                                if (DateTime.Compare(LastWriteTimeSpanItem.TopDateTime, JpgInfo.FileInfo.LastWriteTime) <= 0)
                                                {
                                                    if (DateTime.Compare(JpgInfo.FileInfo.LastWriteTime, LastWriteTimeSpanItem.EndDateTime) <= 0)
                                                    {
                                                        SearchTakeDateFlg = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                if (!SearchTakeDateFlg)
                                {
                                    continue;
                                }

                            }
                            #endregion
                            // 検索結果を設定
                            ResultFileJpgInfoArray.Add(FileJpgInfo);
                        }
                    }
                    // Sent after the folder's last file, so that matches added after the last
                    // per-file report also reach the list view.
                    worker.ReportProgress(ProgressNumber);
                }
                catch(Exception e1)
                {
                    // Records the folder and the exception text. Files matched in this folder
                    // before the exception stay in the results.
                    ErrMsg += SearchFolder + "(" + e1.ToString() + ")\n";
                }
            }
        }

        /// <summary>
        /// バックグランドワーカー側にListItemを表示してもらうよう依頼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread for each report. It reads the FileJpgInfo field and
            // ResultFileJpgInfoArray while DoWork may still be writing them.
            lock (this)
            {
                string diplayFilePath;

                // 検索経過フォルダ表示
                diplayFilePath = FileJpgInfo != null ? FileJpgInfo.FileInfo.DirectoryName : "";
                // Allows about one character per 10 pixels of form width. For example, a width of
                // 600 gives 60, and a 75-character folder path is shown as "..." plus its last 57
                // characters, 60 in all.
                int width = this.Width / 10;
                int width2 = width - 3;

                if (diplayFilePath.Length > width)
                {
                    diplayFilePath = "..." + diplayFilePath.Substring(diplayFilePath.Length - width2);
                }

                // The status line shows the number of matches so far, then the shortened folder
                // currently being searched.
                this.FormSearch_toolStripStatusLabel.Text = ResultFileJpgInfoArray.Count.ToString() + "個発見　" + diplayFilePath + " を検索中";

                int i;
                // Adds only the entries past ResultFileJpgInfoArray_listAddedNo, so each match
                // becomes exactly one row however many reports arrive.
                for (i = ResultFileJpgInfoArray_listAddedNo; i < ResultFileJpgInfoArray.Count; i++)
                {
                    Class_FileJpgInfo Jpg = ResultFileJpgInfoArray[i];
                    // BeginUpdate and EndUpdate wrap each row separately, so repainting is held
                    // off per added item.
                    this.SearchResult_listView.BeginUpdate();

                    #region 検索結果にリスト追加

                    // Each cell starts as an empty string, so a column not filled below stays
                    // blank. columnNameNo_dic places every value; a title missing from it throws
                    // KeyNotFoundException.
                    string[] rowString = new string[SearchResult_listView.Columns.Count];

                    for (int j = 0; j < rowString.Length; j++)
                    {
                        rowString[j] = "";
                    }

                    // Name, folder, size and write time come from the stored entry's FileInfo. For
                    // a link that entry is the found file, not its target. Size is the byte count
                    // as a plain number.
                    rowString[columnNameNo_dic[Class_CategoryManager.TitleFileName]] = Jpg.FileInfo.Name;
                    rowString[columnNameNo_dic[Class_CategoryManager.TitleFolderName]] = Jpg.FileInfo.DirectoryName;
                    rowString[columnNameNo_dic[Class_CategoryManager.TitleSize]] = Jpg.FileInfo.Length.ToString();
                    rowString[columnNameNo_dic[Class_CategoryManager.TitleType]] = Jpg.JpgInfo.FileTypeStr;
                    rowString[columnNameNo_dic[Class_CategoryManager.TitleTakeDateTime]] = Jpg.JpgInfo.TakeDateStr;
                    rowString[columnNameNo_dic[Class_CategoryManager.TitleTakePositon]] = Jpg.JpgInfo.Address;
                    rowString[columnNameNo_dic[Class_CategoryManager.TitleIdo]] = Jpg.JpgInfo.IdoStr;
                    rowString[columnNameNo_dic[Class_CategoryManager.TitleKeido]] = Jpg.JpgInfo.KeidoStr;
                    rowString[columnNameNo_dic[Class_CategoryManager.TitleLastWriteTime]] = Jpg.FileInfo.LastWriteTime.ToString();

                    ListViewItem lvi = new ListViewItem(rowString);
                    SearchResult_listView.Items.Add(lvi);

                    #endregion

                    this.SearchResult_listView.EndUpdate();
                }
                // After the loop, i equals the Count read at its last check. Entries added after
                // that point are picked up by the next report.
                ResultFileJpgInfoArray_listAddedNo = i;
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns, whether finished or cancelled. It reports
        /// errors, cancellation and the match count, then re-enables the controls that
        /// Click_Search_button disabled and clears SearchExcuteFlag.
        /// </summary>
        private void BackgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Error is set only for an exception that escaped DoWork. Per-folder failures are
            // caught there and arrive here in ErrMsg instead.
            if (e.Error != null)
            {
                MessageBox.Show("error");
            }
            else if (e.Cancelled)
            {
                MessageBox.Show("検索を中止します。", "検索",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            // Shown also after a cancel, with one line for each folder that threw.
            if (ErrMsg != "")
            {
                MessageBox.Show("検索中にエラーが発生しました。\n" + ErrMsg,
                    "検索", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            SearchResult_listView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);

            this.FormSearch_toolStripStatusLabel.Text = "検索終了 " + ResultFileJpgInfoArray.Count.ToString() + "個のファイルが見つかりました";
            // The count appears in the status bar and in a message box. The box must be closed
            // before the buttons below come back.
            MessageBox.Show(ResultFileJpgInfoArray.Count.ToString()  + "個のファイルが見つかりました", "検索",
                MessageBoxButtons.OK, MessageBoxIcon.Information);

            //検索結果の処理が終了したらボタンを利用可能に
            Search_button.Enabled = true;
            stop_button.Enabled = false;
            // OK can be used only after a search has finished. It closes the dialog with
            // DialogResult.OK, as set in the designer, and the caller then reads
            // ResultFileJpgInfoArray.
            OK_button.Enabled = true;
            Cancel_button.Enabled = true;
            SearchFolder_groupBox.Enabled = true;
            SearchTypes_groupBox.Enabled = true;
            SearchTakeDate_groupBox.Enabled = true;
            SearchTakePosition_groupBox.Enabled = true;
            SearchAddress_groupBox.Enabled = true;
            SearchFileName_groupBox.Enabled = true;
            SearchLastWriteTime_groupBox.Enabled = true;

            // From here on, closing the form is allowed again.
            SearchExcuteFlag = false;
        }

        #endregion

        /// <summary>
        /// 撮影日時検索の追加ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Click_SearchTakeDate_AddButton(object sender, EventArgs e)
        {
            // Opens the span dialog. A span is added only if the dialog returns OK, reports that a
            // span was set, and CheckSameSearchTakeDateSpan finds no equal entry.
            Form_GetDateSpan form_GetDateSpan = new Form_GetDateSpan();

            if (form_GetDateSpan.ShowDialog() == DialogResult.OK)
            {
                // When AddSearchTakeDateSpanSetted is false after OK, nothing is added.
                if (form_GetDateSpan.AddSearchTakeDateSpanSetted)
                {
                    DateTimeSpan AddSearchTakeDateSpan = form_GetDateSpan.AddSearchTakeDateSpan;

                    if (!CheckSameSearchTakeDateSpan(SearchTakeDate_ListBoxWithObject, AddSearchTakeDateSpan))
                    {
                        // The list box shows the ToJpStr text, while ItemObjects keeps the
                        // DateTimeSpan for the search.
                        SearchTakeDate_ListBoxWithObject.addItem(AddSearchTakeDateSpan.ToJpStr(), AddSearchTakeDateSpan);
                    }
                }
            }
            // Disposed explicitly, because a form shown with ShowDialog is not disposed when it
            // closes.
            form_GetDateSpan.Dispose();

            // Repaints the form so the tab header switches between grey and black as the list
            // becomes non-empty or empty.
            this.Refresh();
        }

        /// <summary>
        /// 撮影日時検索の削除ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Click_SearchTakeDate_DelButton(object sender, EventArgs e)
        {
            if (SearchTakeDate_ListBoxWithObject.SelectedIndex >= 0)
            {
                SearchTakeDate_ListBoxWithObject.delItem(SearchTakeDate_ListBoxWithObject.SelectedIndex);
            }

            this.Refresh();
        }

        /// <summary>
        /// 撮影日時検索の範囲設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Click_SearchTakeDate_EditButton(object sender, EventArgs e)
        {
            // Change does nothing when no entry is selected.
            if (SearchTakeDate_ListBoxWithObject.SelectedIndex < 0)
            {
                return;
            }

            Form_GetDateSpan form_GetDateSpan = new Form_GetDateSpan();

            // The dialog opens with the selected span as its starting value.
            form_GetDateSpan.AddSearchTakeDateSpan = (DateTimeSpan)SearchTakeDate_ListBoxWithObject.ItemObjects[SearchTakeDate_ListBoxWithObject.SelectedIndex];
            if (form_GetDateSpan.ShowDialog() == DialogResult.OK)
            {
                if (form_GetDateSpan.AddSearchTakeDateSpanSetted)
                {
                    DateTimeSpan AddSearchTakeDateSpan = form_GetDateSpan.AddSearchTakeDateSpan;

                    // The duplicate test runs against every entry, the one being changed included.
                    // Confirming an unchanged span therefore shows the warning and leaves the list
                    // as it was.
                    if (!CheckSameSearchTakeDateSpan(SearchTakeDate_ListBoxWithObject, AddSearchTakeDateSpan))
                    {
                        if (SearchTakeDate_ListBoxWithObject.SelectedIndex > -1)
                        {
                            // The old entry is removed and the new one is added through addItem;
                            // the entry is not edited in place.
                            SearchTakeDate_ListBoxWithObject.delItem(SearchTakeDate_ListBoxWithObject.SelectedIndex);
                        }
                        SearchTakeDate_ListBoxWithObject.addItem(AddSearchTakeDateSpan.ToJpStr(), AddSearchTakeDateSpan);
                    }
                }
            }
            form_GetDateSpan.Dispose();

            this.Refresh();
        }

        /// <summary>
        /// 登録されている日付検索条件と同じ条件を指定されているかをチェック(結果は表示)
        /// </summary>
        /// <param name="SearchTakeDateSpan_listBoxWithObject">登録されているリスト</param>
        /// <param name="DialogSetDateTimeSpan">探すことに指定された条件</param>
        /// <returns></returns>
        private bool CheckSameSearchTakeDateSpan(Class_ListBoxWithObject SearchTakeDateSpan_listBoxWithObject, DateTimeSpan DialogSetDateTimeSpan)
        {

            // Two spans are equal when both TopDateTime and EndDateTime compare equal. Unset
            // bounds hold initDateTime, so two "no date" entries count as the same. The method
            // scans SearchTakeDate_ListBoxWithObject and shows the warning itself before returning
            // true.
            foreach (DateTimeSpan DateTimeSpanItem in SearchTakeDate_ListBoxWithObject.ItemObjects)
            {
                if (DateTime.Compare(DialogSetDateTimeSpan.TopDateTime, DateTimeSpanItem.TopDateTime) == 0 &&
                    DateTime.Compare(DialogSetDateTimeSpan.EndDateTime, DateTimeSpanItem.EndDateTime) == 0)
                {
                    MessageBox.Show("同じ撮影日時の範囲が存在しています。：" + DialogSetDateTimeSpan.ToJpStr(), "検索",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 撮影地点範囲の追加ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Click_SearchTakePosition_AddButton(object sender, EventArgs e)
        {
            //初期の地点範囲のセット
            Form_GetPositionAreaByMap form_GetPositionAreaByMap = new Form_GetPositionAreaByMap();
            // The map dialog gets 95% of the calling form's size. For example, a 1000 x 700 caller
            // gives 950 x 665.
            form_GetPositionAreaByMap.Width = (int)(CallerForm.Width * 0.95);
            form_GetPositionAreaByMap.Height = (int)(CallerForm.Height * 0.95);
            PositionArea positionAreaByMap = new PositionArea();
            // Preselects a square one degree wide around the configured start point, with the
            // first corner at north-west and the second at south-east. EditInitLad 35.0 and
            // EditInitLng 139.0 give a first corner of (35.5, 138.5) and a second of (34.5,
            // 139.5).
            positionAreaByMap.Ido_First = class_JpgInfo.Value2IdoKeido(Form1.InitData.Dt.EditInitLad + 0.5, class_JpgInfo.enum_IdoKeidoType.Ido);
            positionAreaByMap.Keido_First = class_JpgInfo.Value2IdoKeido(Form1.InitData.Dt.EditInitLng - 0.5, class_JpgInfo.enum_IdoKeidoType.Keido);
            positionAreaByMap.Ido_Second = class_JpgInfo.Value2IdoKeido(Form1.InitData.Dt.EditInitLad - 0.5, class_JpgInfo.enum_IdoKeidoType.Ido);
            positionAreaByMap.Keido_Second = class_JpgInfo.Value2IdoKeido(Form1.InitData.Dt.EditInitLng + 0.5, class_JpgInfo.enum_IdoKeidoType.Keido);
            // SquareFrom12, so the dialog opens with a two-corner area.
            positionAreaByMap.AreaType = enum_AreaType.SquareFrom12;
            form_GetPositionAreaByMap.PositionAreaByMap = positionAreaByMap;

            if (form_GetPositionAreaByMap.ShowDialog() == DialogResult.OK)
            {
                // The duplicate test uses the area the dialog returns. If the area is new, it is
                // read back and added with its display text.
                if (!CheckSameSearchTakePosition(SearchTakePosition_listBoxWithObject, form_GetPositionAreaByMap.PositionAreaByMap))
                {
                    positionAreaByMap = form_GetPositionAreaByMap.PositionAreaByMap;
                    SearchTakePosition_listBoxWithObject.addItem(positionAreaByMap.ToAreaString(), positionAreaByMap);
                }
            }
            form_GetPositionAreaByMap.Dispose();

            this.Refresh();
        }

        /// <summary>
        /// 撮影地点範囲の削除ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Click_SearchTakePosition_DelButton(object sender, EventArgs e)
        {
            if (SearchTakePosition_listBoxWithObject.SelectedIndex >= 0)
            {
                SearchTakePosition_listBoxWithObject.delItem(SearchTakePosition_listBoxWithObject.SelectedIndex);
            }

            this.Refresh();
        }

        /// <summary>
        /// 撮影地点範囲の変更ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Click_SearchTakePosition_EditButton(object sender, EventArgs e)
        {
            // 選択されていないなら無視
            if (SearchTakePosition_listBoxWithObject.SelectedIndex < 0)
            {
                return;
            }
            else
            {
                Form_GetPositionAreaByMap form_GetPositionAreaByMap = new Form_GetPositionAreaByMap();
                form_GetPositionAreaByMap.Width = (int)(CallerForm.Width * 0.95);
                form_GetPositionAreaByMap.Height = (int)(CallerForm.Height * 0.95);

                // The dialog opens with the selected area as its starting value.
                form_GetPositionAreaByMap.PositionAreaByMap = (PositionArea)SearchTakePosition_listBoxWithObject.ItemObjects[SearchTakePosition_listBoxWithObject.SelectedIndex];

                if (form_GetPositionAreaByMap.ShowDialog() == DialogResult.OK)
                {
                    // As with dates, an unchanged area matches itself and is reported as already
                    // existing.
                    if (!CheckSameSearchTakePosition(SearchTakePosition_listBoxWithObject, form_GetPositionAreaByMap.PositionAreaByMap))
                    {
                        if (SearchTakePosition_listBoxWithObject.SelectedIndex >= 0)
                        {
                            SearchTakePosition_listBoxWithObject.delItem(SearchTakePosition_listBoxWithObject.SelectedIndex);
                        }

                        // The new PositionArea is replaced at once by the dialog's value, and only
                        // that value is added.
                        PositionArea positionAreaByMap = new PositionArea();
                        positionAreaByMap = form_GetPositionAreaByMap.PositionAreaByMap;

                        SearchTakePosition_listBoxWithObject.addItem(positionAreaByMap.ToAreaString(), positionAreaByMap);
                    }
                }
                form_GetPositionAreaByMap.Dispose();

                this.Refresh();
            }
        }
        /// <summary>
        /// 登録されている地点検索条件と同じ条件を指定されているかをチェック(結果は表示)
        /// </summary>
        /// <param name="SearchTakePosition_listBoxWithObject">登録されているリスト</param>
        /// <param name="DialogSetPositionArea">探すことに指定された条件</param>
        /// <returns></returns>
        private bool CheckSameSearchTakePosition(Class_ListBoxWithObject SearchTakePosition_listBoxWithObject, PositionArea DialogSetPositionArea)
        {
            // Duplicates are judged per area type. Two UnKnown entries are duplicates. Two
            // SquareFrom12 entries are duplicates when all four coordinates are equal under
            // compIdo and compKeido. Two one-sided entries are duplicates when the type and the
            // first point are equal. Corners are compared in stored order, so a square with its
            // corners swapped is not a duplicate.
            bool Resubool = false;

            foreach (PositionArea PositionAreaItem in SearchTakePosition_listBoxWithObject.ItemObjects)
            {
                if (PositionAreaItem.AreaType == enum_AreaType.UnKnown && PositionAreaItem.AreaType == DialogSetPositionArea.AreaType)
                {
                    Resubool = true;
                }
                else if (PositionAreaItem.AreaType == enum_AreaType.SquareFrom12 && PositionAreaItem.AreaType == DialogSetPositionArea.AreaType &&
                    (Class_GeoLib.compIdo(PositionAreaItem.Ido_First_double, DialogSetPositionArea.Ido_First_double) == 0) &&
                    (Class_GeoLib.compKeido(PositionAreaItem.Keido_First_double, DialogSetPositionArea.Keido_First_double) == 0) &&
                    (Class_GeoLib.compIdo(PositionAreaItem.Ido_Second_double, DialogSetPositionArea.Ido_Second_double) == 0) &&
                    (Class_GeoLib.compKeido(PositionAreaItem.Keido_Second_double, DialogSetPositionArea.Keido_Second_double) == 0))
                {
                    Resubool = true;
                }
                else if ((PositionAreaItem.AreaType == enum_AreaType.EastFrom1 || PositionAreaItem.AreaType == enum_AreaType.NorthFrom1 ||
                    PositionAreaItem.AreaType == enum_AreaType.SouthFrom1 || PositionAreaItem.AreaType == enum_AreaType.WestFrom1) &&
                    (PositionAreaItem.AreaType == DialogSetPositionArea.AreaType &&
                    (Class_GeoLib.compIdo(PositionAreaItem.Ido_First_double, DialogSetPositionArea.Ido_First_double) == 0) &&
                    (Class_GeoLib.compKeido(PositionAreaItem.Keido_First_double, DialogSetPositionArea.Keido_First_double) == 0)))
                {
                    Resubool = true;
                }

                if (Resubool)
                {
                    // The warning shows the existing entry's text, and the scan stops at the first
                    // hit.
                    MessageBox.Show("同じ地点範囲が存在しています。：" + PositionAreaItem.ToAreaString(), "検索",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return Resubool;
                }
            }
            return Resubool;
        }

        /// <summary>
        /// Refuses every close while a search runs, the window's close box included, so the form
        /// and its controls stay alive for the worker's progress and completion handlers.
        /// </summary>
        private void FormClosing_Form_Search(object sender, FormClosingEventArgs e)
        {
            // 検索中はダイアログを閉じることを禁止する
            if (SearchExcuteFlag)
            {
                e.Cancel = true;
            }
        }

        #region 写真地点　住所

        /// <summary>
        /// 住所設定追加ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Click_SearchAddress_AddButton(object sender, EventArgs e)
        {
            // Address dialogs keep the unknown choice visible, unlike the file-name dialogs. An
            // UnKnown address entry matches photos whose address is empty.
            Form_GetSearchString form_GetSearchString = new Form_GetSearchString();

            form_GetSearchString.ChangeTitleString(SearchAddressDialogTitle, SearchAddressDialogGetStringLabel);
             
            // A fresh SearchString gives the dialog empty starting values.
            SearchString SettedSearchString = new SearchString();
            form_GetSearchString.SettedSearchString = SettedSearchString;
            if (form_GetSearchString.ShowDialog() == DialogResult.OK)
            {
                SearchString AddSettedSearchString = new SearchString();
                // SearchString is a struct, so each assignment copies the dialog's value, and the
                // new instance created just above is simply overwritten.
                AddSettedSearchString = form_GetSearchString.SettedSearchString;

                if (!CheckSameSearchAddress(SearchAddress_ListBoxWithObject, AddSettedSearchString))
                {
                    SearchString AddsearchString = new SearchString();
                    AddsearchString = form_GetSearchString.SettedSearchString;

                    SearchAddress_ListBoxWithObject.addItem(AddsearchString.ToSearchString(), AddsearchString);
                }
            }
            form_GetSearchString.Dispose();

            this.Refresh();
        }

        /// <summary>
        /// 登録されている検索条件(Address)と同じ条件を指定されているかをチェック(結果は表示)
        /// </summary>
        /// <param name="inSearchAddress_ListBoxWithObject"></param>
        /// <param name="DialogSetSearchString">探すことに指定された条件</param>
        /// <returns></returns>
        private bool CheckSameSearchAddress(Class_ListBoxWithObject inSearchAddress_ListBoxWithObject, SearchString DialogSetSearchString)
        {
            bool Resubool = false;

            foreach (SearchString SearchStringItem in inSearchAddress_ListBoxWithObject.ItemObjects)
            {
               // Two entries count as the same when both are UnKnown, or when ToSearchString gives
               // equal text, which requires equal type and equal data. For example, 東京 with
               // Contain and 東京 with BeginFrom are different entries.
               if (SearchStringItem.StrigType == enum_StrigType.UnKnown && SearchStringItem.StrigType == DialogSetSearchString.StrigType)
                    {
                        Resubool = true;
                    }
                    else if (SearchStringItem.ToSearchString() == DialogSetSearchString.ToSearchString())
                    {
                        Resubool = true;
                    }

                if (Resubool)
                {
                    MessageBox.Show("探し方と内容が文字列が存在しています。：" + SearchStringItem.ToSearchString(), "検索",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return Resubool;
                }
            }
            return Resubool;
        }

        /// <summary>
        /// 住所設定削除ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Click_SearchAddress_DelButton(object sender, EventArgs e)
        {
            if (SearchAddress_ListBoxWithObject.SelectedIndex >= 0)
            {
                SearchAddress_ListBoxWithObject.delItem(SearchAddress_ListBoxWithObject.SelectedIndex);
            }

            this.Refresh();
        }

        /// <summary>
        /// 住所設定変更ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Click_SearchAddress_EditButton(object sender, EventArgs e)
        {
            // 選択されていないなら無視
            if (SearchAddress_ListBoxWithObject.SelectedIndex < 0)
            {
                return;
            }

            Form_GetSearchString form_GetSearchString = new Form_GetSearchString();
            form_GetSearchString.ChangeTitleString(SearchAddressDialogTitle, SearchAddressDialogGetStringLabel);

            // The dialog opens with the selected entry as its starting value.
            form_GetSearchString.SettedSearchString = (SearchString)SearchAddress_ListBoxWithObject.ItemObjects[SearchAddress_ListBoxWithObject.SelectedIndex];
            if (form_GetSearchString.ShowDialog() == DialogResult.OK)
            {
                SearchString AddSettedSearchString = new SearchString();
                AddSettedSearchString = form_GetSearchString.SettedSearchString;

                // This duplicate test includes the entry being changed, so confirming it unchanged
                // shows the warning and keeps the list as it was.
                if (!CheckSameSearchAddress(SearchAddress_ListBoxWithObject, AddSettedSearchString))
                {
                    // 検索条件が重複しない 
                    if (SearchAddress_ListBoxWithObject.SelectedIndex >= 0)
                    {
                        SearchAddress_ListBoxWithObject.delItem(SearchAddress_ListBoxWithObject.SelectedIndex);
                    }
                    SearchString AddsearchString = new SearchString();
                    AddsearchString = form_GetSearchString.SettedSearchString;

                    SearchAddress_ListBoxWithObject.addItem(AddsearchString.ToSearchString(), AddsearchString);
                }
            }
            form_GetSearchString.Dispose();

            this.Refresh();
        }
        #endregion

        #region 画像ファイル名
        /// <summary>
        /// 画像名称設定追加ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Click_SearchFileName_AddButton(object sender, EventArgs e)
        {
            Form_GetSearchString form_GetSearchString = new Form_GetSearchString();

            form_GetSearchString.ChangeTitleString(SearchFileNameDialogTitle, SearchFileNameDialogGetStringLabel);
            // File-name dialogs hide the unknown choice, so every file-name entry gets a real
            // match type.
            form_GetSearchString.radioButton_UnKnownVisible = false;

            SearchString SettedSearchString = new SearchString();
            form_GetSearchString.SettedSearchString = SettedSearchString;
            if (form_GetSearchString.ShowDialog() == DialogResult.OK)
            {
                SearchString AddSettedSearchString = new SearchString();
                AddSettedSearchString = form_GetSearchString.SettedSearchString;

                if (!CheckSameSearchFileName(SearchFileName_ListBoxWithObject, AddSettedSearchString))
                {
                    SearchString AddsearchString = new SearchString();
                    AddsearchString = form_GetSearchString.SettedSearchString;

                    SearchFileName_ListBoxWithObject.addItem(AddsearchString.ToSearchString(), AddsearchString);
                }
            }
            form_GetSearchString.Dispose();

            this.Refresh();
        }
        /// <summary>
        /// 登録されている検索条件(ファイル名)と同じ条件を指定されているかをチェック(結果は表示)
        /// </summary>
        /// <param name="inSearchFileName_ListBoxWithObject"></param>
        /// <param name="DialogSetSearchString">探すことに指定された条件</param>
        /// <returns></returns>
        private bool CheckSameSearchFileName(Class_ListBoxWithObject inSearchFileName_ListBoxWithObject, SearchString DialogSetSearchString)
        {
            bool Resubool = false;

            foreach (SearchString SearchStringItem in inSearchFileName_ListBoxWithObject.ItemObjects)
            {
                // Same rule as CheckSameSearchAddress, applied to the file-name list passed in.
                if (SearchStringItem.StrigType == enum_StrigType.UnKnown && SearchStringItem.StrigType == DialogSetSearchString.StrigType)
                {
                    Resubool = true;
                }
                else if (SearchStringItem.ToSearchString() == DialogSetSearchString.ToSearchString())
                {
                    Resubool = true;
                }

                if (Resubool)
                {
                    MessageBox.Show("探し方と内容が文字列が存在しています。：" + SearchStringItem.ToSearchString(), "検索",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return Resubool;
                }
            }
            return Resubool;
        }

        /// <summary>
        /// 画像名称設定変更ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Click_SearchFileName_EditButton(object sender, EventArgs e)
        {
            // 選択されていないなら無視
            if (SearchFileName_ListBoxWithObject.SelectedIndex < 0)
            {
                return;
            }

            Form_GetSearchString form_GetSearchString = new Form_GetSearchString();
            form_GetSearchString.ChangeTitleString(SearchFileNameDialogTitle, SearchFileNameDialogGetStringLabel);
            form_GetSearchString.radioButton_UnKnownVisible = false;

            form_GetSearchString.SettedSearchString = (SearchString)SearchFileName_ListBoxWithObject.ItemObjects[SearchFileName_ListBoxWithObject.SelectedIndex];
            if (form_GetSearchString.ShowDialog() == DialogResult.OK)
            {
                SearchString AddSettedSearchString = new SearchString();
                AddSettedSearchString = form_GetSearchString.SettedSearchString;

                if (!CheckSameSearchFileName(SearchFileName_ListBoxWithObject, AddSettedSearchString))
                {
                    // 検索条件が重複しない 
                    if (SearchFileName_ListBoxWithObject.SelectedIndex >= 0)
                    {
                        SearchFileName_ListBoxWithObject.delItem(SearchFileName_ListBoxWithObject.SelectedIndex);
                    }
                    SearchString AddsearchString = new SearchString();
                    AddsearchString = form_GetSearchString.SettedSearchString;

                    SearchFileName_ListBoxWithObject.addItem(AddsearchString.ToSearchString(), AddsearchString);
                }
            }
            form_GetSearchString.Dispose();

            this.Refresh();
        }

        /// <summary>
        /// 画像名称設定削除ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Click_SearchFileName_DelButton(object sender, EventArgs e)
        {
            if (SearchFileName_ListBoxWithObject.SelectedIndex >= 0)
            {
                SearchFileName_ListBoxWithObject.delItem(SearchFileName_ListBoxWithObject.SelectedIndex);
            }

            this.Refresh();
        }
        #endregion

        #region ファイル更新時刻

        /// <summary>
        /// ファイル更新時刻設定の追加ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Click_SearchLastWriteTime_AddButton(object sender, EventArgs e)
        {
            Form_GetDateSpan form_GetDateSpan = new Form_GetDateSpan();
            // The unknown-date check box is hidden here, so last-write entries are always ranges
            // with at least one bound.
            form_GetDateSpan.SearchUnknownTakeDate_checkBoxVisible = false;

            if (form_GetDateSpan.ShowDialog() == DialogResult.OK)
            {
                if (form_GetDateSpan.AddSearchTakeDateSpanSetted)
                {
                    DateTimeSpan AddSearchTakeDateSpan = form_GetDateSpan.AddSearchTakeDateSpan;

                    // Duplicates are checked within the last-write list only. The same span may
                    // also exist as a take-date entry.
                    if (!CheckSameSearchLastWriteTimeSpan(SearchLastWriteTime_ListBoxWithObject, AddSearchTakeDateSpan))
                    {
                        SearchLastWriteTime_ListBoxWithObject.addItem(AddSearchTakeDateSpan.ToJpStr(), AddSearchTakeDateSpan);
                    }
                }
            }
            form_GetDateSpan.Dispose();

            this.Refresh();
        }

        /// <summary>
        /// ファイル更新時刻設定の削除ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Click_SearchLastWriteTime_DelButton(object sender, EventArgs e)
        {
            if (SearchLastWriteTime_ListBoxWithObject.SelectedIndex >= 0)
            {
                SearchLastWriteTime_ListBoxWithObject.delItem(SearchLastWriteTime_ListBoxWithObject.SelectedIndex);
                // Unlike the other delete handlers, this one repaints only when an entry was
                // actually removed.
                this.Refresh();
            }
        }

        /// <summary>
        /// Same flow as Click_SearchTakeDate_EditButton, applied to the last-write list with the
        /// unknown-date choice hidden.
        /// </summary>
        private void Click_SearchLastWriteTime_EditButton(object sender, EventArgs e)
        {
            // 選択しているない場合は無視
            if (SearchLastWriteTime_ListBoxWithObject.SelectedIndex < 0)
            {
                return;
            }

            Form_GetDateSpan form_GetDateSpan = new Form_GetDateSpan();

            form_GetDateSpan.SearchUnknownTakeDate_checkBoxVisible = false;

            form_GetDateSpan.AddSearchTakeDateSpan = (DateTimeSpan)SearchLastWriteTime_ListBoxWithObject.ItemObjects[SearchLastWriteTime_ListBoxWithObject.SelectedIndex];
            if (form_GetDateSpan.ShowDialog() == DialogResult.OK)
            {
                if (form_GetDateSpan.AddSearchTakeDateSpanSetted)
                {
                    DateTimeSpan AddSearchTakeDateSpan = form_GetDateSpan.AddSearchTakeDateSpan;

                    if (!CheckSameSearchLastWriteTimeSpan(SearchLastWriteTime_ListBoxWithObject, AddSearchTakeDateSpan))
                    {
                        if (SearchLastWriteTime_ListBoxWithObject.SelectedIndex > -1)
                        {
                            SearchLastWriteTime_ListBoxWithObject.delItem(SearchLastWriteTime_ListBoxWithObject.SelectedIndex);
                        }
                        SearchLastWriteTime_ListBoxWithObject.addItem(AddSearchTakeDateSpan.ToJpStr(), AddSearchTakeDateSpan);
                    }
                }
            }
            form_GetDateSpan.Dispose();

            this.Refresh();
        }

        /// <summary>
        /// Same equality test as CheckSameSearchTakeDateSpan, scanning
        /// SearchLastWriteTime_ListBoxWithObject and warning on the first equal span.
        /// </summary>
        private bool CheckSameSearchLastWriteTimeSpan(Class_ListBoxWithObject SearchLastWriteTimeSpan_listBoxWithObject, DateTimeSpan DialogSetDateTimeSpan)
        {

            foreach (DateTimeSpan DateTimeSpanItem in SearchLastWriteTime_ListBoxWithObject.ItemObjects)
            {
                if (DateTime.Compare(DialogSetDateTimeSpan.TopDateTime, DateTimeSpanItem.TopDateTime) == 0 &&
                    DateTime.Compare(DialogSetDateTimeSpan.EndDateTime, DateTimeSpanItem.EndDateTime) == 0)
                {
                    MessageBox.Show("同じファイル更新日時の範囲が存在しています。：" + DialogSetDateTimeSpan.ToJpStr(), "検索",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region 入力有無による色分け

        // 条件の入力が無いタブページは灰色の斜体で表示する
        private void tabControl1_DrawItem(
                        object sender, DrawItemEventArgs e)
        {
            //TabControlを取得する
            TabControl tabControl = (TabControl)sender;

            //タブのテキストを取得する
            string txt = tabControl.TabPages[e.Index].Text;

            // 入力状態確認
            bool inputFlg = false;

            // タブページの識別
            string TabpageName = tabControl.TabPages[e.Index].Name;
            // Each page is judged by its Name. The folder page always counts as filled, and the
            // others count as filled when at least one of their condition lists has entries. A
            // page name not listed here shows a message box on every repaint, so a new tab needs
            // its own case.
            switch (TabpageName)
            {
                case "tabPage_SearchFolder":

                    inputFlg = true;
                    break;

                case "tabPage_SearchTakeDate":  // 日付で探すタブページ

                    if (SearchTakeDate_ListBoxWithObject.Items.Count > 0)
                    {
                        inputFlg = true;
                    }
                    break;

                case "tabPage_SearchPosition":  // 地点で探すタブページ

                    if (SearchTakePosition_listBoxWithObject.Items.Count > 0)
                    {
                        inputFlg = true;
                    }
                    if (SearchAddress_ListBoxWithObject.Items.Count > 0)
                    {
                        inputFlg = true;
                    }

                    break;

                case "tabPage_FileNameTime":    // 本ファイル名称と更新日時で探すタブページ

                    if (SearchFileName_ListBoxWithObject.Items.Count > 0)
                    {
                        inputFlg = true;
                    }
                    if (SearchLastWriteTime_ListBoxWithObject.Items.Count > 0)
                    {
                        inputFlg = true;
                    }
                    break;

                default:
                    System.Windows.Forms.MessageBox.Show("不明のタブページ");
                    inputFlg = true;

                    break;
            }

            Brush c;
            Font fn;

            // Pages with no conditions are drawn in grey italic, using a font derived from the
            // tab's own font.
            if (!inputFlg)
            {
                c = Brushes.Gray;
                fn = new System.Drawing.Font(e.Font, e.Font.Style | System.Drawing.FontStyle.Italic);
            }
            else
            {
                c = Brushes.Black;
                fn = e.Font;
            }

            // The text is centered horizontally and aligned to the bottom of the tab bounds.
            System.Drawing.StringFormat sf = new System.Drawing.StringFormat();
            sf.Alignment = System.Drawing.StringAlignment.Center;
            sf.LineAlignment = System.Drawing.StringAlignment.Far;

            // Only the text is drawn; the handler does not paint the tab background.
            e.Graphics.DrawString(
                            txt,
                            fn,
                            c, e.Bounds, sf);
        }
        #endregion

        /// <summary>
        /// キャンセルボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Click_Cancel_button(object sender, EventArgs e)
        {
            // While a search runs this button is disabled, and FormClosing_Form_Search would
            // refuse the close anyway.
            Close();
        }

        /// <summary>
        /// 検索地点を検索結果として返すフォーム構造体
        /// </summary>
        public struct SearchCondition
        {
            /// <summary>
            /// 対象フォルダ
            /// </summary>
            public List<string>　SearchFolders;

            /// <summary>
            /// サブフォルダを探す
            /// </summary>
            public bool SearchSubFolder;

            /// <summary>
            /// ファイル名称
            /// </summary>
            public List<SearchString> SearchFileName;
            /// <summary>
            /// ファイル更新日時の範囲
            /// </summary>
            public List<DateTimeSpan> SearchLastWriteTimeSpans;
            /// <summary>
            /// 探す画像のタイプ
            /// </summary>
            public List<string> SearchImageTypes;
            /// <summary>
            /// 探す撮影日時の範囲
            /// </summary>
            public List<DateTimeSpan> SearchTakeDateSpans;
            /// <summary>
            /// 探す撮影地点
            /// </summary>
            public List<PositionArea> SearchPositionAreas;
            /// <summary>
            /// 探す住所
            /// </summary>
            public List<SearchString> SearchTakeAddress;

            /// <summary>
            /// Creates every list empty. default(SearchCondition) leaves them null, which
            /// Load_Form_Search cannot enumerate.
            /// </summary>
            public SearchCondition(bool inSearchSubFolder)
            {
                SearchFolders = new List<string>();
                SearchSubFolder = inSearchSubFolder;
                SearchFileName = new List<SearchString>();
                SearchLastWriteTimeSpans = new List<DateTimeSpan>();
                SearchImageTypes = new List<string>();
                SearchTakeDateSpans = new List<DateTimeSpan>();
                SearchPositionAreas = new List<PositionArea>();
                SearchTakeAddress = new List<SearchString>();
            }
        }

        /// <summary>
        /// 撮影日時について
        /// </summary>
        public struct DateTimeSpan
        {
            /// <summary>
            /// 検索開始撮影日時
            /// </summary>
            public DateTime TopDateTime;
            /// <summary>
            /// 検索終了最低日時
            /// </summary>
            public DateTime EndDateTime;

            /// <summary>
            /// Renders a span for the list boxes, using initDateTime as the unset marker just as
            /// the search does. It shows the upper bound only, the lower bound only, neither
            /// ("日時データなし"), or both. Under a Japanese culture, 2021-03-01 09:05:00 renders as
            /// 2021年03月01日(月) 09:05:00.
            /// </summary>
            public string ToJpStr()
            {
                // 判りやすい日付の表示　日本語依存
                string myDateStringFormat = "yyyy年MM月dd日(ddd) HH:mm:ss";

                if (TopDateTime == Form1.InitData.Dt.initDateTime && EndDateTime != Form1.InitData.Dt.initDateTime)
                {
                    return "                                      ～ " + EndDateTime.ToString(myDateStringFormat);
                }
                else if (TopDateTime != Form1.InitData.Dt.initDateTime && EndDateTime == Form1.InitData.Dt.initDateTime)
                {
                    return TopDateTime.ToString(myDateStringFormat) + " ～ ";
                }
                else if (TopDateTime == Form1.InitData.Dt.initDateTime && EndDateTime == Form1.InitData.Dt.initDateTime)
                {
                    return "日時データなし";
                }
                else
                {
                    return TopDateTime.ToString(myDateStringFormat) + " ～ " + EndDateTime.ToString(myDateStringFormat);
                }
            }
        }

        /// <summary>
        /// 範囲検索の種類
        /// </summary>
        public enum enum_AreaType { SquareFrom12, EastFrom1, WestFrom1, SouthFrom1, NorthFrom1, UnKnown };

        /// <summary>
        /// 撮影地点について
        /// </summary>
        public struct PositionArea
        {
            /// <summary>
            /// Coordinates are stored as class_JpgInfo.IdoKeido values. The search and the
            /// duplicate check work on the numeric *_double properties instead.
            /// </summary>
            public class_JpgInfo.IdoKeido Ido_First;
            public class_JpgInfo.IdoKeido Keido_First;
            /// <summary>
            /// Address text is used only for display by ToAreaString. An empty string makes
            /// ToAreaString show the coordinates instead.
            /// </summary>
            public string Address_First;
            public class_JpgInfo.IdoKeido Ido_Second;
            public class_JpgInfo.IdoKeido Keido_Second;
            public string Address_Second;
            public enum_AreaType AreaType;
            /// <summary>
            /// Each of the four *_double properties is a numeric view of its field. Reading
            /// converts with IdoKeido2Value, and writing stores Value2IdoKeido of the value with
            /// the latitude or longitude type.
            /// </summary>
            public double Ido_First_double
            {
                get
                {
                    return class_JpgInfo.IdoKeido2Value(Ido_First);
                }
                set
                {
                    Ido_First = class_JpgInfo.Value2IdoKeido(value, class_JpgInfo.enum_IdoKeidoType.Ido);
                }
            }

            public double Keido_First_double
            {
                get
                {
                    return class_JpgInfo.IdoKeido2Value(Keido_First);
                }
                set
                {
                    Keido_First = class_JpgInfo.Value2IdoKeido(value, class_JpgInfo.enum_IdoKeidoType.Keido);
                }
            }
            public double Ido_Second_double
            {
                get
                {
                    return class_JpgInfo.IdoKeido2Value(Ido_Second);
                }
                set
                {
                    Ido_Second = class_JpgInfo.Value2IdoKeido(value, class_JpgInfo.enum_IdoKeidoType.Ido);
                }
            }

            public double Keido_Second_double
            {
                get
                {
                    return class_JpgInfo.IdoKeido2Value(Keido_Second);
                }
                set
                {
                    Keido_Second = class_JpgInfo.Value2IdoKeido(value, class_JpgInfo.enum_IdoKeidoType.Keido);
                }
            }

            /// <summary>
            /// Builds the list text. Each point is shown as its address, or as 〔latitude longitude〕
            /// when the address is empty, and the points are joined by a phrase chosen by AreaType.
            /// UnKnown gives 地点データなし.
            /// </summary>
            public string ToAreaString()
            {

                // The address limit is 12 characters for squares, which show two points, and 24
                // for one-sided areas. Longer addresses are cut to the limit minus 2 plus "...".
                // For example, a 15-character address in a square becomes its first 10 characters
                // followed by "...".
                int Areastringtype = 12;

                if (AreaType != enum_AreaType.SquareFrom12)
                {
                    Areastringtype *= 2;
                }

                int adressstringlength = Areastringtype - 2;

                // 表示用

                string e, f, g;

                if (Address_First == "")
                {
                    e = "〔" + class_JpgInfo.Ido2Str(this.Ido_First) + " " + class_JpgInfo.Keido2Str(this.Keido_First) + "〕";
                }
                else
                {
                    if (Address_First.Length > Areastringtype)
                    {
                        // The shortened text is assigned back to Address_First of the struct this
                        // method runs on.
                        Address_First = Address_First.Substring(0, adressstringlength) + "...";
                    }
                    e = "「" + Address_First + " 付近」";
                }

                if (Address_Second == "")
                {
                    f = "〔" + class_JpgInfo.Ido2Str(this.Ido_Second) + " " + class_JpgInfo.Keido2Str(this.Keido_Second) + "〕";
                }
                else
                {
                    if (Address_Second.Length > Areastringtype)
                    {
                        Address_Second = Address_Second.Substring(0, adressstringlength) + "...";
                    }
                    f = "「" + Address_Second + " 付近」";
                }

                g = "";

                switch (AreaType)
                {
                    // A square reads "first から second の間". The one-sided types name only the first
                    // point and a direction.
                    case enum_AreaType.SquareFrom12:
                        g += e;
                        g += " から ";
                        g += f;
                        g += " の間";
                        break;

                    case enum_AreaType.EastFrom1:
                        g += e;
                        g += " から東の領域";
                        break;

                    case enum_AreaType.NorthFrom1:
                        g += e;
                        g += " から北の領域";
                        break;

                    case enum_AreaType.SouthFrom1:
                        g += e;
                        g += " から南の領域";
                        break;

                    case enum_AreaType.WestFrom1:
                        g += e;
                        g += " から西の領域";
                        break;

                    // UnKnown, or any other value, ignores both points.
                    default:
                        g = "地点データなし";
                        break;
                }
                return g;
            }
        }

        /// <summary>
        /// 検索方法
        /// </summary>
        public enum enum_StrigType { BeginFrom,EndBy, Contain, NotContain, ContainEach, NotContainEach, RegularEx, UnKnown};
        /// <summary>
        /// 文字列検索条件について
        /// </summary>
        public struct SearchString
        {
            /// <summary>
            /// 検索対象文字列
            /// </summary>
            public string StringData;
            /// <summary>
            /// 検索方法
            /// </summary>
            public enum_StrigType StrigType;

            /// <summary>
            /// 表示
            /// </summary>
            /// <returns></returns>
            public string ToSearchString()
            {
                string SearchStringStr = "";
                switch (StrigType)
                {
                    case enum_StrigType.BeginFrom:
                        SearchStringStr = StringData + "　で始まる";
                        break;
                    case enum_StrigType.EndBy:
                        SearchStringStr = StringData + "　で終わる";
                        break;
                    case enum_StrigType.Contain:
                        SearchStringStr = StringData + "　を含む";
                        break;
                    case enum_StrigType.NotContain:
                        SearchStringStr = StringData + "　を含まない";
                        break;
                    case enum_StrigType.ContainEach:
                        SearchStringStr = StringData + "　のいずれも含む";
                        break;
                    case enum_StrigType.NotContainEach:
                        SearchStringStr = StringData + "　のいずれも含まない";
                        break;
                    case enum_StrigType.RegularEx:
                        SearchStringStr = StringData + "　正規表現";
                        break;
                    default:
                        SearchStringStr = "文字列なし";
                        break;
                }
                return SearchStringStr;
            }
        }
    }
}
