/*
 * Drives the main window's folder history, the opening of list view items, drag-and-drop of files,
 * folders and web links, the save on close, and the status bar and preview picture. The history
 * list is shown newest first in the History split button's drop-down.
 * Set_Selected_TreeNodeWithInfoHistory_Control therefore expects
 * SetItem_TreeNodeWithInfoHistory_Control to have rebuilt that menu before it checks an entry by
 * reversed index, and it keeps NowSelected_TreeNodeWithInfoHistory_ListNo and the back and forward
 * buttons in step. Dropped paths, shortcuts and URLs become category tree nodes through
 * CategoryManager, and a new node is then selected in treeView_Folder. showImage swaps the chosen
 * item's own picture box into the preview panel, enables the menus that fit the item and builds
 * its tooltip. showStatusBarText writes the file and category text and then the list view summary.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Web;
using System.IO;
using System.Text.RegularExpressions;

namespace RensaVio
{
    // Windows操作
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// 選択済みのノード情報・コントロール再現
        /// </summary>
        /// <param name="Selected_TreeNodeWithInfoHistory_ListNo"></param>
        /// <param name="NeedSelect_treeView_Folder">treeView_Folderの選択も必要でTrue</param>
        private void Set_Selected_TreeNodeWithInfoHistory_Control(int Selected_TreeNodeWithInfoHistory_ListNo
            , bool NeedSelect_treeView_Folder)
        {
            // Out-of-range requests, below zero here or past the end just below, return before any
            // menu, selection or button changes. A back or forward step beyond either end
            // therefore leaves everything as it was.
            if (Selected_TreeNodeWithInfoHistory_ListNo < 0)
            {
                //戻りしたときに逆移動でこちらに来る。0まで下がらないように
                return;
            }

            if (Selected_TreeNodeWithInfoHistory_ListNo >= Selected_TreeNodeWithInfoHistory_List.Count)
            {
                //最後以降には行かない
                return;
            }

            // The drop-down lists the history newest first, so the list index is mirrored: with 5
            // entries, list entry 1 is menu item 5 - 1 - 1 = 3. The menu must hold as many items
            // as the list, or the indexer below throws.
            int DropDownSelectedNo = Selected_TreeNodeWithInfoHistory_List.Count - 1 - Selected_TreeNodeWithInfoHistory_ListNo;

            // Every item is unchecked first, so after the next line exactly one entry, the
            // requested one, carries the check mark.
            foreach (ToolStripMenuItem item in this.History_toolStripSplitButton.DropDownItems)
            {
                item.Checked = false;
            }
            ((ToolStripMenuItem)this.History_toolStripSplitButton.DropDownItems[DropDownSelectedNo]).Checked = true;

            if (NeedSelect_treeView_Folder)
            {
                // A move is attempted only when the tree is not already on the target node. If it
                // already is, the position and the flag are left alone and only the button states
                // below are recomputed.
                if (this.treeView_Folder.SelectedNode != Selected_TreeNodeWithInfoHistory_List[Selected_TreeNodeWithInfoHistory_ListNo])
                {
                    //履歴移動の場合に行われる
                    bool Selected = false;
                    // The flag is raised before the assignment below, so it is already set while
                    // the tree view raises its selection events. This method lowers it only on the
                    // paths where the move fails.
                    TreeNode_selectedByHistory = true;
                    // An entry can be revisited only when it is a Dir whose directory still exists
                    // or a File whose file still exists. InetHp and Search entries always fail
                    // this test, and so does any other category type.
                    if (class_TreeNodeWithInfo.enum_CategoryType.InetHp != Selected_TreeNodeWithInfoHistory_List[Selected_TreeNodeWithInfoHistory_ListNo].CategoryType
                        && class_TreeNodeWithInfo.enum_CategoryType.Search != Selected_TreeNodeWithInfoHistory_List[Selected_TreeNodeWithInfoHistory_ListNo].CategoryType
                        && ((class_TreeNodeWithInfo.enum_CategoryType.Dir == Selected_TreeNodeWithInfoHistory_List[Selected_TreeNodeWithInfoHistory_ListNo].CategoryType
                            && Directory.Exists(Selected_TreeNodeWithInfoHistory_List[Selected_TreeNodeWithInfoHistory_ListNo].RealFullPath)) ||
                            (class_TreeNodeWithInfo.enum_CategoryType.File == Selected_TreeNodeWithInfoHistory_List[Selected_TreeNodeWithInfoHistory_ListNo].CategoryType
                            && File.Exists(Selected_TreeNodeWithInfoHistory_List[Selected_TreeNodeWithInfoHistory_ListNo].RealFullPath))))
                    {
                        this.treeView_Folder.SelectedNode = (TreeNode)Selected_TreeNodeWithInfoHistory_List[Selected_TreeNodeWithInfoHistory_ListNo];
                        // Reading SelectedNode back catches an assignment that did not take
                        // effect, for example when a BeforeSelect handler cancels it. Only a
                        // confirmed selection moves the current position.
                        if (this.treeView_Folder.SelectedNode == Selected_TreeNodeWithInfoHistory_List[Selected_TreeNodeWithInfoHistory_ListNo])
                        {
                            NowSelected_TreeNodeWithInfoHistory_ListNo = Selected_TreeNodeWithInfoHistory_ListNo;
                            Selected = true;
                        }
                        else
                        {
                            //戻りすぎないように;
                            Set_Selected_TreeNodeWithInfoHistory_Control(NowSelected_TreeNodeWithInfoHistory_ListNo, false);
                            // The call just above re-checks the menu item and recomputes the
                            // buttons for the unchanged current position, so after a failed step
                            // the menu points at where the tree really is. The flag is lowered
                            // because no history move took place.
                            TreeNode_selectedByHistory = false;
                        }
                    }
                    else
                    {
                        //戻りすぎないように;
                        Set_Selected_TreeNodeWithInfoHistory_Control(NowSelected_TreeNodeWithInfoHistory_ListNo, false);
                        TreeNode_selectedByHistory = false;
                    }

                    // Selected stays false on both failure paths, so the user gets one warning
                    // naming the entry that could not be reached, such as a folder that has since
                    // been deleted.
                    if (!Selected)
                    {
                        //log
                        LogOut.LogStringOut("Form1", "履歴の移動先が存在しない:" + Selected_TreeNodeWithInfoHistory_List[Selected_TreeNodeWithInfoHistory_ListNo].Text);
                        MessageBox.Show("移動先の「" + Selected_TreeNodeWithInfoHistory_List[Selected_TreeNodeWithInfoHistory_ListNo].Text + "」が見つかりません。"
                            , "履歴による移動", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            else
            {
                // Without a tree selection only the position is recorded. The recursive calls on
                // the failure paths use this to put the menu and buttons back on the current
                // entry.
                NowSelected_TreeNodeWithInfoHistory_ListNo = Selected_TreeNodeWithInfoHistory_ListNo;
            }

            // Back needs an earlier entry and forward needs a later one. With 4 entries, position
            // 0 enables only forward, position 3 only back, and position 1 both; with a single
            // entry both stay off.
            if (NowSelected_TreeNodeWithInfoHistory_ListNo > 0
                && NowSelected_TreeNodeWithInfoHistory_ListNo < Selected_TreeNodeWithInfoHistory_List.Count)
            {
                this.NaviBack_toolStripButton.Enabled = true;
                this.NaviBack_toolStripMenuItem.Enabled = true;
            }
            else
            {
                this.NaviBack_toolStripButton.Enabled = false;
                this.NaviBack_toolStripMenuItem.Enabled = false;
            }
            if (NowSelected_TreeNodeWithInfoHistory_ListNo >= 0
                && NowSelected_TreeNodeWithInfoHistory_ListNo < Selected_TreeNodeWithInfoHistory_List.Count - 1)
            {
                this.NaviForward_toolStripButton.Enabled = true;
                this.NaviForward_toolStripMenuItem.Enabled = true;
            }
            else
            {
                this.NaviForward_toolStripButton.Enabled = false;
                this.NaviForward_toolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// 「▼」ボタン配下のドロップダウンメニューを準備
        /// </summary>
        private void SetItem_TreeNodeWithInfoHistory_Control()
        {
            // The whole drop-down is rebuilt from the list on each call, walking from the last
            // entry to the first so the newest appears at the top.
            // Set_Selected_TreeNodeWithInfoHistory_Control relies on this reversed order when it
            // mirrors the index.
            this.History_toolStripSplitButton.Enabled = true;
            History_toolStripSplitButton.DropDownItems.Clear();
            for (int i = Selected_TreeNodeWithInfoHistory_List.Count - 1; i >= 0; i--)
            {
                string TitleText = Selected_TreeNodeWithInfoHistory_List[i].Text;
                // A Dir entry is labelled with its root node's text plus the path below the root.
                // For a root at C:\Photos named Photos and an entry at C:\Photos\Trip\Day1, the
                // remainder is \Trip\Day1 and the label becomes Photos\Trip\Day1. The root entry
                // itself leaves an empty remainder and keeps its own Text.
                if (class_TreeNodeWithInfo.enum_CategoryType.Dir == Selected_TreeNodeWithInfoHistory_List[i].CategoryType)
                {
                    string RootDir = Selected_TreeNodeWithInfoHistory_List[i].RealFullPath;
                    RootDir = RootDir.Replace(Selected_TreeNodeWithInfoHistory_List[i].rootNode.RealFullPath, "");
                    if (RootDir.Length > 0)
                    {
                        TitleText = Selected_TreeNodeWithInfoHistory_List[i].rootNode.Text + RootDir;
                    }
                }
                ToolStripMenuItem menu = new ToolStripMenuItem();
                menu.Text = TitleText;
                // All items share one click handler, which receives the clicked item as its
                // sender.
                menu.Click += new System.EventHandler(this.DropDownItemClicked_History_toolStripSplitButton);
                this.History_toolStripSplitButton.DropDownItems.Add(menu);
            }
        }

        /// <summary>
        /// The five view-switch handlers differ only in the view type. Each passes the same three
        /// menu arrays along with the type, so the choice goes through one CategoryManager call
        /// whichever menu it came from.
        /// </summary>
        private void Click_listView_Folders_ToolStripMenuItem_LargeIcon(object sender, EventArgs e)
        {
            CategoryManager.ChangeListViewType(Class_CategoryManager.enum_listViewType.large, Menu_ListViewMenuArray, IconMenu_ListViewMenuArray, ContextMenu_ListViewMenuArray);
        }

        private void Click_listView_Folders_ToolStripMenuItem_Details(object sender, EventArgs e)
        {
            CategoryManager.ChangeListViewType(Class_CategoryManager.enum_listViewType.detail, Menu_ListViewMenuArray, IconMenu_ListViewMenuArray, ContextMenu_ListViewMenuArray);
        }

        private void Click_listView_Folders_ToolStripMenuItem_SmallIcon(object sender, EventArgs e)
        {
            CategoryManager.ChangeListViewType(Class_CategoryManager.enum_listViewType.small, Menu_ListViewMenuArray, IconMenu_ListViewMenuArray, ContextMenu_ListViewMenuArray);
        }

        private void Click_listView_Folders_ToolStripMenuItem_List(object sender, EventArgs e)
        {
            CategoryManager.ChangeListViewType(Class_CategoryManager.enum_listViewType.list, Menu_ListViewMenuArray, IconMenu_ListViewMenuArray, ContextMenu_ListViewMenuArray);
        }

        private void Click_listView_Folders_ToolStripMenuItem_Thumbnail(object sender, EventArgs e)
        {
            CategoryManager.ChangeListViewType(Class_CategoryManager.enum_listViewType.thumbnail, Menu_ListViewMenuArray, IconMenu_ListViewMenuArray, ContextMenu_ListViewMenuArray);
        }

        private void listView_Folder_DoubleClick(object sender, EventArgs e)
        {
            do_listViewFolders_doubleclick_enter();
        }

        private void listView_Folders_KeyPress(object sender, KeyPressEventArgs e)
        {
            // (char)13 is the carriage return that the Enter key produces. It leads to the same
            // routine as a double-click.
            if (e.KeyChar == (char)13) //エンター
            {
                do_listViewFolders_doubleclick_enter();
            }
        }

        /// <summary>
        /// ダブルクリックもしくはエンター
        /// </summary>
        private void do_listViewFolders_doubleclick_enter()
        {
            // The selection is copied into an array first, so the loops below work on a fixed
            // snapshot even though selecting a tree node may change the list view.
            Class_ListViewItemWithInfo[] SelectedItem = new Class_ListViewItemWithInfo[this.listView_Folders.SelectedItems.Count];
            int i = 0;
            foreach (ListViewItem item in this.listView_Folders.SelectedItems)
            {
                SelectedItem[i++] = (Class_ListViewItemWithInfo)item;
            }

            // OpenDir limits navigation to the first existing directory in the selection, because
            // only one tree node can be selected. Every selected file is opened.
            bool OpenDir = false;
            foreach (Class_ListViewItemWithInfo item in SelectedItem)
            {
                // Disk items are checked for existence first, and missing ones are skipped without
                // stopping the loop. Items at any other location are treated as web pages and
                // opened by their absolute URI.
                if (item.FileJpgInfo.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
                {
                    if(!FileDirExistCheck(item.FileJpgInfo.FileInfo.FullName))
                    {
                        continue;
                    }
                    if (item.ItemType == Class_ListViewItemWithInfo.enum_ItemType.Dir)
                    {
                        //Dirは最初の1個に対して行う
                        if (!OpenDir)
                        {
                            // The list item is matched to a tree node under the current tree
                            // selection. That node is passed to addSubNode and then selected,
                            // which moves the tree into the folder.
                            class_TreeNodeWithInfo FindNode = CategoryManager.GetSubNodeToSelected(item, (class_TreeNodeWithInfo)this.treeView_Folder.SelectedNode);
                            LogOut.LogStringOut("Class_CategoryManager", "エンター or ダブルクリック" + FindNode.Text);
                            CategoryManager.addSubNode(FindNode);
                            this.treeView_Folder.SelectedNode = (TreeNode)FindNode;
                            OpenDir = true;
                        }
                    }
                    else if (item.ItemType == Class_ListViewItemWithInfo.enum_ItemType.File)
                    {
                        // A failure to launch one file is logged and reported, and the loop then
                        // continues with the remaining items.
                        try
                        {
                            Class_EtcLib.ShellOpen(item.FileJpgInfo.FileInfo.FullName);//拡張子で指定されたソフトで開く
                        }
                        catch (Exception message)
                        {
                            LogOut.LogStringOut("Form1", "アプリケーションの実行に失敗:" + item.FileJpgInfo.FileInfo.FullName + " " + message.ToString());
                            MessageBox.Show(item.FileJpgInfo.FileInfo.Name + Environment.NewLine + "指定アプリケーションの実行に失敗しました。"
                                , "アプリケーションの実行", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                else
                {
                    try
                    {
                        //ホームページ                                                   
                        Class_EtcLib.ShellOpen(item.FileJpgInfo.UriInfo.UriData.AbsoluteUri);
                    }
                    catch (Exception message)
                    {
                        LogOut.LogStringOut("Form1", "ホームページオープンに失敗:" + item.FileJpgInfo.FileInfo.FullName + " " + message.ToString());
                        MessageBox.Show(item.FileJpgInfo.FileInfo.Name + Environment.NewLine + "指定ホームページオープンに失敗しました。"
                            , "ホームページオープン", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                }
            }
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            //取得したDIR・ファイル情報の書き込み
            ActivatedCheckExcute = false; ;
            // The form is locked and the wait dialog shown before any saving, so the user cannot
            // act on the window while data is being written.
            SousaEnableDisable(this, false);
            try
            {
                // The file-info manager is tidied before WriteDt writes it out. The window size
                // and split state are copied into InitData.Dt before InitData.WriteDt saves it, so
                // the order of these steps decides what reaches the saved data.
                CleanJpgInfoFileManager(false);

                JpgInfoFileManager.WriteDt();
                InitData.Dt.WindowWidth = NormalWindowWidth;
                InitData.Dt.WindowHeight = NormalWindowHeight;
                InitData.Dt.InitFormSplitStatus = NowFormSplitStatus; ;

                Class_BitmapFileCont.MoveBackUpFileToDustbox(); //印刷するためのWMFを消去

                GetFileStreamOfInetData.EndProcess(); //インターネットのデータファイルが残っていれば開放、消去する。

                InitData.WriteDt();

                //所有フォームとして表示した待ちダイアログも閉じる（Mono は所有者と一緒に閉じない）
                Form_WaitDialog.Close();
                //隠れたまま残ったフォーム（Mono の印刷状況ウィンドウなど）も閉じる。表示中の別ウインドウはそのまま
                foreach (Form leftForm in new System.Collections.Generic.List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
                {
                    // The loop runs over a copy of Application.OpenForms, because closing a form
                    // removes it from that collection while it is being walked. Only hidden forms
                    // other than this one are closed.
                    if (leftForm != this && !leftForm.Visible) leftForm.Close();
                }
            }
            catch (Exception message)
            {
                // LogOut is forced on before logging, so the failure reaches the log file even
                // when logging was switched off. The process then exits with code 1 instead of
                // finishing the normal close.
                InitData.Dt.LogOut = true;
                LogOut.FileOut = InitData.Dt.LogOut;
                LogOut.LogStringOut("Form1", "終了処理で失敗しました（Form1のClosed） ExceptMsg:" + message.ToString());

                MessageBox.Show("終了処理で失敗しました ExceptMsg:" + message.ToString()
                    , "終了処理", MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogOut.LogStringOut("Form1", "強制終了します。");
                Environment.Exit(1);
            }
        }

        private void click_contextMenuStrip_listviewFolders_property(object sender, EventArgs e)
        {
            // When list items are selected, a dialog is shown for the first selected item that
            // passes the existence check and the loop then stops, while items that fail the check
            // are skipped. When nothing is selected, the tree's selected node is used instead.
            if (this.listView_Folders.SelectedItems.Count > 0)
            {
                Class_ListViewItemWithInfo[] PropertyItemsListViewItem = new Class_ListViewItemWithInfo[this.listView_Folders.SelectedItems.Count];
                Form_FileProperty[] PropertyItemsFileProperty = new Form_FileProperty[this.listView_Folders.SelectedItems.Count];
                Form_DirProperty[] PropertyItemsDirProperty = new Form_DirProperty[this.listView_Folders.SelectedItems.Count];

                int i = 0;
                foreach (ListViewItem item in this.listView_Folders.SelectedItems)
                {
                    PropertyItemsListViewItem[i++] = (Class_ListViewItemWithInfo)item;
                }

                i = 0;
                foreach (Class_ListViewItemWithInfo item in PropertyItemsListViewItem)
                {
                    // For a web item the check runs on the local path that
                    // GetFileStreamOfInetData.GetTempFileName returns for its URL, so the dialog
                    // opens only when that local file exists.
                    string ExistCheckFilePath = "";
                    //jpgファイルはそもそもファイルが存在しなければ動作しない。
                    if (item.FileJpgInfo.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
                    {
                        ExistCheckFilePath = GetFileStreamOfInetData.GetTempFileName(item.FileJpgInfo.UriInfo.UriData.OriginalString);
                    }
                    else
                    {
                        ExistCheckFilePath = item.FileJpgInfo.FileInfo.FullName;
                    }

                    if(!FileDirExistCheck(ExistCheckFilePath))
                    {
                        continue;
                    }
                    // A file gets a Form_FileProperty built from its info object, and a directory
                    // gets a Form_DirProperty built from its path. Both are shown modally and
                    // owned by this form.
                    if (item.ItemType == Class_ListViewItemWithInfo.enum_ItemType.File)
                    {
                        PropertyItemsFileProperty[i] = new Form_FileProperty(item.FileJpgInfo);
                        PropertyItemsFileProperty[i++].ShowDialog(this);
                    }
                    else if (item.ItemType == Class_ListViewItemWithInfo.enum_ItemType.Dir)
                    {
                        PropertyItemsDirProperty[i] = new Form_DirProperty(item.FileDirFullName);
                        PropertyItemsDirProperty[i++].ShowDialog(this);
                    }
                    break;
                }
            }
            else
            {
                //下側のフォルダパネルがアクティブになっていない場合は、左側のツリーの情報から表示する。
                Form_DirProperty[] PropertyItemsDirProperty = new Form_DirProperty[1];
                try
                {
                    // Because of the empty catch, the command does nothing whenever the dialog
                    // cannot be built or shown.
                    PropertyItemsDirProperty[0] = new Form_DirProperty(((class_TreeNodeWithInfo)this.treeView_Folder.SelectedNode).RealFullPath);
                    //selectedNodeが取れないとここでエラーが発生する。
                    PropertyItemsDirProperty[0].ShowDialog(this);
                }
                catch
                {
                    //何もしない。
                }
            }
        }

        private void Form1_DragDrop(object sender, DragEventArgs e)
        {
            if (mouseDownPoint != Point.Empty)
            {
                //ドラッグしていたのをそのまま入れている場合
                return;
            }

            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // FirstfolderNo counts the files and folders added from this drop, so that only
                // the first one is selected.
                int FirstfolderNo = 0;
                string[] file = (string[])e.Data.GetData(DataFormats.FileDrop);
                for (int i = 0; i < file.Length; i++)
                {
                    string InFlFolder = file[i];
                    LogOut.LogStringOut("Form1", "ドロップファイル:" + InFlFolder);
                    //一つのカテゴリにするため、ドロップされたアイテムはツリーなどに保存する。
                    class_TreeNodeWithInfo SelectedNode = null; ;
                    // The extension is lower-cased before it is looked up in
                    // Class_InitData.UrlLinkExtensionType, so .URL and .url match alike. A match
                    // is read as an internet shortcut, and each successfully opened one is
                    // selected at once.
                    if (Array.IndexOf(Class_InitData.UrlLinkExtensionType, Path.GetExtension(InFlFolder).ToLower()) >= 0)
                    {
                        SelectedNode = this.openInetShortCut(InFlFolder);
                        if (SelectedNode != null)
                        {
                            this.treeView_Folder.SelectedNode = (TreeNode)SelectedNode;
                            treeView_Folder.Focus();
                        }
                    }
                    else
                    {
                        //ファイル・フォルダのドロップ
                        string DropFile = InFlFolder;
                        // For a shortcut file the target path replaces the dropped path, and every
                        // test below applies to the target rather than to the shortcut file.
                        if (Array.IndexOf(Class_InitData.LinkExtensionType, Path.GetExtension(InFlFolder).ToLower()) >= 0)
                        {
                            //ドラッグされたものが、リンクファイルである場合、リンク指定の情報から取り込むのでリンク先を取得しておく
                            Class_WindowsAPI.ShortCutProperty shortcutprop = WinApi.Get_IWshShortcut_Class(InFlFolder);
                            DropFile = shortcutprop.TargetPath;
                        }
                        // Only paths starting with a drive letter or a single "/" are accepted. UNC network paths
                        // are rejected with a hint to map a drive.
                        if (Regex.IsMatch(DropFile, "^(.:|/(?!/))"))
                        //ドライブレター指定があることのチェック
                        {
                            // The pattern accepts paths such as C:\Pics or /home/pics and rejects
                            // \\server\share or //host/share. A file is tested before a directory,
                            // and each becomes a File or Dir category; a path that is neither is
                            // logged and reported.
                            if (File.Exists(DropFile))
                            {
                                SelectedNode = CategoryManager.addFileDirCategory(DropFile, class_TreeNodeWithInfo.enum_CategoryType.File);//ファイル
                            }
                            else if (Directory.Exists(DropFile))
                            {
                                SelectedNode = CategoryManager.addFileDirCategory(DropFile, class_TreeNodeWithInfo.enum_CategoryType.Dir);//フォルダ
                            }
                            else
                            {
                                LogOut.LogStringOut("Form1", "ドロップファイル指定は存在しない:" + DropFile);
                                MessageBox.Show(DropFile + " が見つかりません。"
                                    , "ファイルドロップ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            LogOut.LogStringOut("Form1", "コマンドライン指定の最初がドライブ名ではない" + DropFile);
                            MessageBox.Show(DropFile + " は読み込めません。ネットワークパスの場合は、ドライブ設定してください。"
                            , "ファイルドロップ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        // Dropping a.jpg, a folder and b.url in that order selects a.jpg, adds the
                        // folder without selecting it, and then selects the b.url page. Shortcuts
                        // are selected on their own path and do not count here.
                        if (SelectedNode != null)
                        {
                            if (FirstfolderNo == 0)
                            {
                                this.treeView_Folder.SelectedNode = (TreeNode)SelectedNode;
                                treeView_Folder.Focus();
                            }
                            FirstfolderNo++;
                        }
                    }
                }
            }
            else if (e.Data.GetDataPresent("UniformResourceLocator")
                || e.Data.GetDataPresent("UniformResourceLocatorW"))
            {
                // A browser link drop carries the address in the Text format, which is read and
                // opened as a new internet category. A null result leaves the selection as it was.
                String Url = e.Data.GetData(DataFormats.Text).ToString();
                class_TreeNodeWithInfo SelectedNode = this.OpenInternetCategory(Url);
                if (SelectedNode != null)
                {
                    this.treeView_Folder.SelectedNode = (TreeNode)SelectedNode;
                    treeView_Folder.Focus();
                }
            }
        }

        /// <summary>
        /// Returns null and shows a warning when the shortcut yields no URL. An empty string from a
        /// failed read in GetInetShortCutUrl also ends up here.
        /// </summary>
        private class_TreeNodeWithInfo openInetShortCut(string InFlFolder)
        {
            class_TreeNodeWithInfo ret;
            string Url = GetInetShortCutUrl(InFlFolder);
            if (Url.Length > 0)
            {
                ret = OpenInternetCategory(Url);
            }
            else
            {
                MessageBox.Show("ドロップされたインターネットショートカットが有効ではありません。:" + InFlFolder
                    , "ファイルドロップ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ret = null;
            }
            return ret;
        }

        /// <summary>
        /// The shortcut is read as an INI file, taking the URL key of the InternetShortcut section.
        /// A read failure is logged and leaves the result as the empty string, which the caller
        /// treats as invalid.
        /// </summary>
        private string GetInetShortCutUrl(string InetShortCutPath)
        {
            string Url = "";
            try
            {
                class_WinIniFile Infile = new class_WinIniFile(InetShortCutPath);
                Url = Infile.ReadString("InternetShortcut", "URL");
            }
            catch (Exception message)
            {
                string ExceptMsg = " ExceptMsg:" + message.ToString();
                LogOut.LogStringOut("Form1", "インターネットショートカット読み込み失敗:" + InetShortCutPath + ExceptMsg);
            }
            return Url;
        }

        /// <summary>
        /// A Class_GetInterNetData is built for the URL using the recursion level and read timeout
        /// from InitData.Dt. The title of its root page becomes the name of the new InetHp
        /// category.
        /// </summary>
        private class_TreeNodeWithInfo OpenInternetCategory(string Url)
        {
            Class_GetInterNetData ComInetData = new Class_GetInterNetData(
                Url
                , InitData.Dt.UrlCategoryRecursiveLevel
                , InitData.Dt.UrlCategoryReadTimeOutSec
                , this,InitData);
            class_TreeNodeWithInfo SelectedNode =
                CategoryManager.addInetHpCategory(
                    ComInetData.RootInterNetData.PageData.Title
                    , class_TreeNodeWithInfo.enum_CategoryType.InetHp
                    , ComInetData.RootInterNetData
                    );
            return SelectedNode;
        }

        /// <summary>
        /// Only file drops and the two browser link formats get the Link effect. Anything else gets
        /// None, so the form raises no drop event for it.
        /// </summary>
        private void Form1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                //ドラッグされたデータ形式を調べ、ファイルのときはリンクとする
                e.Effect = DragDropEffects.Link;
            }
            else if (e.Data.GetDataPresent("UniformResourceLocator")
                || e.Data.GetDataPresent("UniformResourceLocatorW"))
            {
                //ドラッグされたデータ形式を調べ、インターネットアドレスの時はリンクとする
                e.Effect = DragDropEffects.Link;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Locking stops timer1, disables TargetForm and shows the wait dialog centred over this
        /// form. For example, a form at X 100 that is 800 wide, with a dialog 200 wide, puts the
        /// dialog at 100 + 400 - 100 = 400. Unlocking hides the dialog, re-enables the form and
        /// restarts the timer.
        /// </summary>
        private void SousaEnableDisable(Form TargetForm, bool EnableBool)
        {
            if (!EnableBool)
            {
                this.timer1.Enabled = false;
                Cursor.Hide();
                Cursor.Show();
                LogOut.LogStringOut("Form1", "操作ロック");
                TargetForm.Enabled = false;
                this.Form_WaitDialog.Location = new Point(
                    this.Location.X + (this.Width / 2) - (this.Form_WaitDialog.Width / 2),
                    this.Location.Y + (this.Height / 2) - (this.Form_WaitDialog.Height / 2));
                // Show(this) makes the dialog owned by this form, so it stays above the form while
                // the form is disabled.
                this.Form_WaitDialog.Show(this);
            }
            else
            {
                Form_WaitDialog.Hide();
                TargetForm.Enabled = true;
                LogOut.LogStringOut("Form1", "操作ロック解除");
                Cursor.Show();
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// 下部ステータスバーへのテキスト出力
        /// </summary>
        /// <param name="inForm">Form1</param>
        /// <param name="inFileName">ファイル数</param>
        /// <param name="inCatagoryName">カテゴリー名</param>
        public static void showStatusBarText(Form1 inForm, string inFileName, string inCatagoryName)
        {
            // An empty file name is shown as a dot. For example, "a.jpg" with category "Trip"
            // gives "a.jpg - Trip", and an empty name gives ". - Trip".
            string ResultFileName = ".";
            if (inFileName != "")
            {
                ResultFileName = inFileName;
            }
            string ResultText = ResultFileName + " - " + inCatagoryName;

            inForm.toolStripStatusLabel_DispFile.Text = ResultText;
            inForm.showStatusBarListViewText(inForm);
        }

        /// <summary>
        /// For Dir, Search and InetHp nodes the text is root, then node, then item count, then
        /// selection count. A root Photos with child Trip, 12 items and 2 selected gives " ( Photos
        /// - Trip 全12個 2個選択 )"; at level 0 the node part is left out. File nodes and any other type
        /// give an empty string.
        /// </summary>
        private void showStatusBarListViewText(Form1 inForm)
        {
            string ListViewText = "";
            // With no node selected (the last group removed) the list part stays empty.
            if (inForm.treeView_Folder.SelectedNode == null) { }
            else if (((class_TreeNodeWithInfo)inForm.treeView_Folder.SelectedNode).CategoryType == class_TreeNodeWithInfo.enum_CategoryType.Dir
                || ((class_TreeNodeWithInfo)inForm.treeView_Folder.SelectedNode).CategoryType == class_TreeNodeWithInfo.enum_CategoryType.Search
                || ((class_TreeNodeWithInfo)inForm.treeView_Folder.SelectedNode).CategoryType == class_TreeNodeWithInfo.enum_CategoryType.InetHp)
            {
                if (inForm.treeView_Folder.Nodes.Count > 0)
                {
                    ListViewText = ((class_TreeNodeWithInfo)inForm.treeView_Folder.SelectedNode).rootNode.Text;
                    if (inForm.treeView_Folder.SelectedNode.Level != 0) ListViewText = ListViewText + " - " + inForm.treeView_Folder.SelectedNode.Text;
                    ListViewText = ListViewText + " 全" + inForm.listView_Folders.Items.Count.ToString() + "個";
                    ListViewText = ListViewText + " " + inForm.listView_Folders.SelectedItems.Count.ToString() + "個選択";
                }
                ListViewText = " ( " + ListViewText + " )";
            }
            else if (((class_TreeNodeWithInfo)inForm.treeView_Folder.SelectedNode).CategoryType == class_TreeNodeWithInfo.enum_CategoryType.File) ListViewText = "";
            inForm.toolStripStatusLabel_ListView.Text = ListViewText;
        }

        /// <summary>
        /// 選択アイテムの画像表示処理
        /// </summary>
        /// <param name="Form">Form1</param>
        /// <param name="inItem">表示するアイテム</param> 
        public static void showImage(Form1 Form, Class_ListViewItemWithInfo inItem)
        {
            // The item's own PictureBox is reused, or a new empty one is created when there is no
            // item. That box then takes the place of the current preview box.
            System.Windows.Forms.PictureBox TmpPB;
            if (inItem != null)
            {
                TmpPB = inItem.ItemPictureBox;
            }
            else
            {
                TmpPB = new System.Windows.Forms.PictureBox();
            }

            // Layout, menu and tab settings are copied from the box currently on show before it is
            // replaced, so each new box takes the position and size of the previous one.
            TmpPB.Anchor = Form.SelectedItem_pictureBox.Anchor;
            TmpPB.ContextMenuStrip = Form.SelectedItem_pictureBox.ContextMenuStrip;
            TmpPB.Location = Form.SelectedItem_pictureBox.Location;
            TmpPB.Name = Form.SelectedItem_pictureBox.Name;
            TmpPB.Size = Form.SelectedItem_pictureBox.Size;
            TmpPB.TabIndex = Form.SelectedItem_pictureBox.TabIndex;
            TmpPB.TabStop = Form.SelectedItem_pictureBox.TabStop;

            // An item's box comes back each time the item is shown, so its handlers are taken off
            // before they are attached, and each event runs once.
            TmpPB.QueryContinueDrag -= new System.Windows.Forms.QueryContinueDragEventHandler(Form.QueryContinueDrag_SelectedItem_pictureBox);
            TmpPB.MouseDown -= new System.Windows.Forms.MouseEventHandler(Form.MouseDown_SelectedItem_pictureBox);
            TmpPB.MouseMove -= new System.Windows.Forms.MouseEventHandler(Form.MouseMove_SelectedItem_pictureBox);
            TmpPB.MouseUp -= new System.Windows.Forms.MouseEventHandler(Form.MouseUp_SelectedItem_pictureBox);
            TmpPB.DoubleClick -= new System.EventHandler(Form.DoubleClick_SelectedItem_pictureBox);
            // Removing a handler that is not attached does nothing, so a new box passes through
            // the removals unchanged and ends up with one of each handler.
            TmpPB.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(Form.QueryContinueDrag_SelectedItem_pictureBox);
            TmpPB.MouseDown += new System.Windows.Forms.MouseEventHandler(Form.MouseDown_SelectedItem_pictureBox);
            TmpPB.MouseMove += new System.Windows.Forms.MouseEventHandler(Form.MouseMove_SelectedItem_pictureBox);
            TmpPB.MouseUp += new System.Windows.Forms.MouseEventHandler(Form.MouseUp_SelectedItem_pictureBox);
            TmpPB.DoubleClick += new System.EventHandler(Form.DoubleClick_SelectedItem_pictureBox);

            // Clearing the panel and adding the box replaces the old preview. The field is then
            // pointed at the new box, so the next call copies its settings from it.
            Form.ImageMapSplitContainer.Panel1.Controls.Clear();
            Form.ImageMapSplitContainer.Panel1.Controls.Add(TmpPB);

            Form.SelectedItem_pictureBox = TmpPB;

            // "Non" marks the absence of an item. When the file info carries LinkJpgInfo, the
            // linked target's data is used for the type, the tooltip details and the info panel,
            // and IsLink records this.
            string Extension = "Non";
            bool IsLink = false;
            class_JpgInfo jpgInfo = null;
            if (inItem != null)
            {
                jpgInfo = inItem.FileJpgInfo.JpgInfo;
                if (inItem.FileJpgInfo.LinkJpgInfo != null)
                {
                    jpgInfo = inItem.FileJpgInfo.LinkJpgInfo;
                    IsLink = true;
                }
                Extension = jpgInfo.FlType;
            }
            if (inItem != null && Extension != "Non")
            {
                // Rotation is enabled only for items stored on disk.
                if (inItem.FileJpgInfo.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
                {
                    Form.PictureRotateL_toolStripButton.Enabled = true;
                    Form.PictureRotateL_ToolStripMenuItem.Enabled = true;
                    Form.PictureRotateR_toolStripButton.Enabled = true;
                    Form.PictureRotateR_ToolStripMenuItem.Enabled = true;
                }

                Form.PictureEnlarge_toolStripButton.Enabled = true;
                Form.PictureEnlarge_ToolStripMenuItem.Enabled = true;
                Form.Print_toolStripMenuItem.Enabled = true;
                Form.TemplatePrint_toolStripMenuItem.Enabled = true;
                Form.Print_toolStripButton.Enabled = true;
                Form.BmpCopy_on_picture_box_ToolStripMenuItem.Enabled = true;
                Form.Property_on_picture_box_toolStripMenuItem.Enabled = true;
                Form.ExExplorer_OnPictureBox_ToolStripMenuItem.Enabled = true;
                Form.PictureEnlarge_OnPictureBox_ToolStripMenuItem.Enabled = true;
                // With no node selected (the last group removed) the menu is left as it is.
                if (Form.treeView_Folder.SelectedNode == null) { }
                else if (((class_TreeNodeWithInfo)Form.treeView_Folder.SelectedNode).CategoryType == class_TreeNodeWithInfo.enum_CategoryType.InetHp)
                {
                    // The application-launch menu on the picture is disabled for InetHp and
                    // enabled for Search, Dir and File categories.
                    Form.ExcuteApliMenu_OnPictureBox_ToolStripMenuItem.Enabled = false;
                }
                else if (((class_TreeNodeWithInfo)Form.treeView_Folder.SelectedNode).CategoryType == class_TreeNodeWithInfo.enum_CategoryType.Search)
                {
                    Form.ExcuteApliMenu_OnPictureBox_ToolStripMenuItem.Enabled = true;
                }
                else if ((((class_TreeNodeWithInfo)Form.treeView_Folder.SelectedNode).CategoryType == class_TreeNodeWithInfo.enum_CategoryType.Dir)
                    || (((class_TreeNodeWithInfo)Form.treeView_Folder.SelectedNode).CategoryType == class_TreeNodeWithInfo.enum_CategoryType.File))
                {
                    Form.ExcuteApliMenu_OnPictureBox_ToolStripMenuItem.Enabled = true;
                }

                //jpgファイル※このブロック全体について ・・ファイルの情報の出力
                Form.EditTakeData_toolStripButton.Enabled = false;
                Form.EditTakeData_ToolStripMenuItem.Enabled = false;
                Form.EditTakeData_ListViewToolStripMenuItem.Enabled = false;
                //pictureboxにtooltipを用意し、jpg情報を表示する。
                string tooltipText = "";
                // The tooltip begins with the URL and its directory for a web item, or with the
                // file name and directory for a disk item, plus the link target for a link. The
                // date, position, address and direction lines follow.
                if (inItem.FileJpgInfo.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
                {
                    tooltipText = inItem.FileJpgInfo.UriInfo.UriData.OriginalString;
                    tooltipText = tooltipText + "\n";
                    tooltipText = tooltipText + "　場所 ： " + jpgInfo.FlDir;
                }
                else if (inItem.FileJpgInfo.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
                {
                    if (IsLink)
                    {
                        tooltipText = inItem.FileJpgInfo.JpgInfo.FlName;
                        tooltipText = tooltipText + "\n";
                        tooltipText = tooltipText + "　場所 ： " + inItem.FileJpgInfo.JpgInfo.FlDir;
                        tooltipText = tooltipText + "\n";
                        tooltipText = tooltipText + "　リンク先 ： " + inItem.FileJpgInfo.LinkFileInfo.FullName;
                    }
                    else
                    {
                        tooltipText = inItem.FileJpgInfo.JpgInfo.FlName;
                        tooltipText = tooltipText + "\n";
                        tooltipText = tooltipText + "　場所 ： " + inItem.FileJpgInfo.JpgInfo.FlDir;
                    }
                }

                tooltipText = tooltipText + "\n";
                tooltipText = tooltipText + "　撮影日時 ： " + jpgInfo.TakeDateJpStr;
                tooltipText = tooltipText + "\n";
                tooltipText = tooltipText + "　撮影地点 ： " + jpgInfo.IdoKeidoJpStr;
                tooltipText = tooltipText + "\n";
                tooltipText = tooltipText + "　撮影地点住所 ： " + jpgInfo.Address;
                tooltipText = tooltipText + "\n";
                tooltipText = tooltipText + "　撮影方角 ： " + jpgInfo.ImgDirectionJpStr;

                if (inItem.FileJpgInfo.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
                {
                    if (!IsLink && jpgInfo.FlType == "jpg")
                    {
                        Form.EditTakeData_toolStripButton.Enabled = true;
                        Form.EditTakeData_ToolStripMenuItem.Enabled = true;
                        Form.EditTakeData_ListViewToolStripMenuItem.Enabled = true;
                        // When the jpg has no take date or no latitude string, a hint naming the
                        // edit menu item's text is placed at the top of the tooltip.
                        if (jpgInfo.TakeDateStr == "" || jpgInfo.IdoStr == "")
                        {
                            tooltipText = "※ 撮影日時や撮影地点を設定できます。\n　〔 編集メニュー　→ " + Form.EditTakeData_ToolStripMenuItem.Text + " 〕\n\n" + tooltipText;
                        }
                    }
                }
                Form.toolTip_Guide.SetToolTip(Form.SelectedItem_pictureBox, tooltipText);

                // SelectedItem_pictureBox_TargetListViewItem is static, so it records the item
                // shown last whichever Form1 instance was passed in. The info panel is then filled
                // from the same jpgInfo used for the tooltip.
                SelectedItem_pictureBox_TargetListViewItem = inItem;

                SetInfoPanelPostData(jpgInfo);
            }
            else
            {
                // When there is no item, or the item's type is "Non", the picture, print, edit and
                // picture-box menu commands are all disabled, the tooltip is emptied and the
                // target item is cleared.
                Form.PictureEnlarge_toolStripButton.Enabled = false;
                Form.PictureEnlarge_ToolStripMenuItem.Enabled = false;
                Form.PictureRotateL_toolStripButton.Enabled = false;
                Form.PictureRotateL_ToolStripMenuItem.Enabled = false;
                Form.PictureRotateR_toolStripButton.Enabled = false;
                Form.PictureRotateR_ToolStripMenuItem.Enabled = false;

                Form.TemplatePrint_toolStripMenuItem.Enabled = false;
                Form.Print_toolStripMenuItem.Enabled = false;
                Form.Print_toolStripButton.Enabled = false;

                Form.EditTakeData_toolStripButton.Enabled = false;
                Form.EditTakeData_ToolStripMenuItem.Enabled = false;
                Form.EditTakeData_ListViewToolStripMenuItem.Enabled = false;
                Form.toolTip_Guide.SetToolTip(Form.SelectedItem_pictureBox, "");

                Form.BmpCopy_on_picture_box_ToolStripMenuItem.Enabled = false;
                Form.Property_on_picture_box_toolStripMenuItem.Enabled = false;

                Form.ExExplorer_OnPictureBox_ToolStripMenuItem.Enabled = false;
                Form.PictureEnlarge_OnPictureBox_ToolStripMenuItem.Enabled = false;
                Form.ExcuteApliMenu_OnPictureBox_ToolStripMenuItem.Enabled = false;
                SelectedItem_pictureBox_TargetListViewItem = null;
            }
        }

        /// <summary>
        /// The main menu and the list view's menu both lead to the same OpenFile routine.
        /// </summary>
        private void Click_MenuItem_openFile(object sender, EventArgs e)
        {
            OpenFile();
        }

        private void Click_listView_Folders_ToolStrip_openFile(object sender, EventArgs e)
        {
            OpenFile();
        }
    }
}
