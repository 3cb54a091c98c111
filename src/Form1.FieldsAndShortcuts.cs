/*
 * Holds static state shared by every Form1 instance and builds shortcuts to files in a folder the
 * user picks. CreateShotCUt first reads the destination folder and maps each existing shortcut's
 * target to that shortcut's path. It then walks the source files. Sources that are themselves
 * shortcuts are copied, and other sources get a new .lnk file. When a target already has a
 * shortcut there, a dialog asks the user, and its answer can be reused for later files. The two
 * menu paths (selected list items, or a saved search category) call CreateShotCUt and then find or
 * create the destination node in the folder tree and select it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Principal;//コンソール使用状況判定用
using System.Web;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace RensaVio
{
    public partial class Form1 : Form
    {
        #region "変数"
        //--起動時ほかのインスタンスからの起動時コマンドを受取る変数
        //  Program.csで、落ち着いて（初期化して）から加えるので、
        //  Form1_Loadイベント内でcmdlineをこっちに移し、
        //　ShowJpg関数のEnd処理でざくざくやる
        public static List<string> StartupNextInstanceCmdline = new List<string>();
        //↑更新のロックオブジェクト
        public static object syncObject_StartupNextInstanceCmdline = new object();

        //↓2011/4/6追加
        //  コマンドラインオプションの取得用
        public struct struct_CmdLineOption
        {
            public bool ExistCmdLineOpt;
            public bool OptB;
            public bool OptL;
            public bool OptP;
            public bool OptN;
            /// <summary>
            /// Sets all five flags to the same value, so new struct_CmdLineOption(false) gives a
            /// value with every option cleared and ExistCmdLineOpt false.
            /// </summary>
            public struct_CmdLineOption(bool inBool)
            {
                ExistCmdLineOpt = inBool;
                OptB = inBool;
                OptL = inBool;
                OptP = inBool;
                OptN = inBool;
            }
        }
        //↑2011/4/6追加

        //ライセンスの認証ホームページのアドレス
        public static string LicenseUrlString = "xxx";


        //----FormStateSsave定義
        //  通常：最後に確実に保存
        public struct FormSplitStatus
        {
            //↓存在する場合Yes
            public string Exist;
            //  splitの状態を記録
            //メイン区切り
            public Orientation MainSplitOrientaion;
            public int MainSplitVertical_SplitterDistance;
            public int MainSplitHorizontal_SplitterDistance;
            //画像・地図区切りA
            public Orientation MainSplitVertical_ImageMapSplitOrientaion;
            public Orientation MainSplitHorizontal_ImageMapSplitOrientaion;
            public int MainSplitVertical_ImageMapSplitVertical_SplitterDistance;
            public int MainSplitVertical_ImageMapSplitHorizontal_SplitterDistance;
            public int MainSplitHorizontal_ImageMapSplitVertical_SplitterDistance;
            public int MainSplitHorizontal_ImageMapSplitHorizontal_SplitterDistance;
            //ツリー・リスト区切りA
            public Orientation MainSplitVertical_TreeListSplitOrientaion;
            public Orientation MainSplitHorizontal_TreeListSplitOrientaion;
            public int MainSplitVertical_TreeListSplitVertical_SplitterDistance;
            public int MainSplitVertical_TreeListSplitHorizontal_SplitterDistance;
            public int MainSplitHorizontal_TreeListSplitVertical_SplitterDistance;
            public int MainSplitHorizontal_TreeListSplitHorizontal_SplitterDistance;
        }
        //---picDelegate
        private delegate void SetThumbnailDelegate(int num);

        //↓ExcuteFlg::すでに起動しているかどうかの確認
        private static bool ExcuteFlg = false;

        /// <summary>
        /// Static, so one value is shared by every Form1 instance, and it starts as false.
        /// </summary>
        private static bool TreeNode_selectedByHistory = false;
        #endregion


        //---------- ショートカット作成処理 -----

        #region "リスト内得画像をフォルダへ保管"
            //------ 指定ファイルのショートカットを作成
            private void CreateShotCUt(String[] LinkTargetFiles, String destnationDir)
            {
                // Declared outside the try so the outer catch can name the file being processed
                // when the exception was thrown. It is still "" if the failure happens while the
                // destination folder is being scanned, before the loop starts.
                string TargetFile="";
                try
                {
                    //宛て先フォルダの該当ファイルの取得
                    System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(destnationDir);
                    // Maps a lowercased link target (a URL, or a .lnk TargetPath) to the
                    // lowercased full path of the shortcut file that points to it. The indexer
                    // assignments below overwrite rather than throw, so if two shortcuts share a
                    // target, the one seen last is kept.
                    Dictionary<string, string> UrlLinkShortCutList = new Dictionary<string, string>();
                    // Only files directly in the destination are scanned, not subfolders. Hidden
                    // files are skipped unless DispHiddenFile is set.
                    foreach (System.IO.FileInfo CheckFile in di.GetFiles())
                    {
                        //ファイル属性の取り込み
                        FileAttributes FileAtt = File.GetAttributes(CheckFile.FullName);
                        // --- 隠しファイルのチェック &&(初期設定で隠しファイルが表示の場合)
                        if (((FileAtt & FileAttributes.Hidden) != FileAttributes.Hidden)
                            || Form1.InitData.Dt.DispHiddenFile)
                        {
                            //インターネットショートカットかどうか？
                            if (System.Array.IndexOf(
                                         Class_InitData.UrlLinkExtensionType,
                                         System.IO.Path.GetExtension(CheckFile.FullName).ToLower()) > -1)
                            {
                                // The path is lowercased before GetInetShortCutUrl reads the file.
                                // This relies on the file system ignoring case.
                                UrlLinkShortCutList[GetInetShortCutUrl(CheckFile.FullName.ToLower()).ToLower()] = CheckFile.FullName.ToLower();
                            }
                            else if (System.Array.IndexOf(
                                         Class_InitData.LinkExtensionType,
                                         System.IO.Path.GetExtension(CheckFile.FullName).ToLower()) > -1)
                            {
                                // For a .lnk file the key is the lowercased target path that the
                                // shortcut points to.
                                Class_WindowsAPI.ShortCutProperty sp;
                                sp = WinApi.Get_IWshShortcut_Class(CheckFile.FullName);
                                UrlLinkShortCutList[sp.TargetPath.ToLower()] = CheckFile.FullName.ToLower();
                            }
                        }
                    }
                    // Kept across loop iterations, so an answer with SameNextFlag set is reused
                    // for every later duplicate and no further dialog is shown.
                    Form_ShortCutCreateConfirm.ShortCutCreateConfirmResult LastScCreateConfirmResult = new Form_ShortCutCreateConfirm.ShortCutCreateConfirmResult(false);
                    for (int i = 0; i < LinkTargetFiles.Length; i++)
                    {
                        bool UrlLinkCopyFlg = false; //インターネットコピーフラグ
                        //事前チェック
                        TargetFile = LinkTargetFiles[i];
                        // This is the duplicate-lookup key. For a plain file it is the lowercased
                        // source path, which is the same form as the TargetPath keys of existing
                        // .lnk files. The branches below replace it with the link's own target
                        // when the source is a shortcut.
                        String ExtensionTypeCheckFiileName = LinkTargetFiles[i].ToLower();
                        if (System.Array.IndexOf(
                                     Class_InitData.UrlLinkExtensionType,
                                     System.IO.Path.GetExtension(TargetFile).ToLower()) > -1)
                        {
                            // A source that is an internet shortcut is copied as a file, not
                            // linked, and it is checked for duplicates by its URL.
                            UrlLinkCopyFlg = true;  //インターネットコピーフラグ
                            ExtensionTypeCheckFiileName = GetInetShortCutUrl(TargetFile).ToLower();
                        }
                        else if (System.Array.IndexOf(
                                     Class_InitData.LinkExtensionType,
                                     System.IO.Path.GetExtension(TargetFile).ToLower()) > -1)
                        {
                            // A .lnk source also takes the copy path, despite the flag's comment.
                            // Its duplicate key is the target the shortcut points to, so copying a
                            // shortcut to a.jpg clashes with an existing shortcut to a.jpg.
                            UrlLinkCopyFlg = true;  //インターネットコピーフラグ
                            Class_WindowsAPI.ShortCutProperty sp;
                            sp = WinApi.Get_IWshShortcut_Class(TargetFile);
                            ExtensionTypeCheckFiileName = sp.TargetPath.ToLower();
                        }

                        //コピー先のファイル名
                        string destFileName;
                        if (UrlLinkCopyFlg)
                        {
                            //インターネットショートカット
                            destFileName = Path.GetFileName(TargetFile);  
                        }
                        else
                        {
                            // For a source "a.jpg" this gives "a.jpg - ショートカット.lnk". Copied
                            // shortcuts keep their own file name.
                            destFileName = Path.GetFileName(TargetFile) + " - ショートカット.lnk";
                        }
                        string df = Path.Combine(destnationDir, destFileName);
                        // df is the final path passed on after GetAddNoPath. Its lowercased form
                        // is what gets recorded in the map for new entries.
                        df = RensaVio.Class_EtcLib.GetAddNoPath(df);

                        //重複ファイルがある場合は聞く
                        bool DuplicateShortCutFileExist = false;
                        //キーの存在チェック
                        if (UrlLinkShortCutList.ContainsKey(ExtensionTypeCheckFiileName.ToLower()))
                        {
                            // Example: the folder already holds x.lnk pointing to c:\p\a.jpg, and
                            // the source is C:\p\a.jpg. Its key c:\p\a.jpg is found, so the dialog
                            // is shown with the existing shortcut path and the target.
                            DuplicateShortCutFileExist = true;
                            //全てへ指定の場合は、同じ作成を行う
                            if (!LastScCreateConfirmResult.SameNextFlag)
                            {
                                //ショートカット作成時の確認処理部品
                                Form_ShortCutCreateConfirm ShortCutCreateConf
                                    = new Form_ShortCutCreateConfirm(
                                     UrlLinkShortCutList[ExtensionTypeCheckFiileName]
                                    , ExtensionTypeCheckFiileName);

                                // The dialog is modal. Its result is copied out before Dispose,
                                // and that result decides this file and, through SameNextFlag, the
                                // later ones.
                                ShortCutCreateConf.ShowDialog();
                                LastScCreateConfirmResult = ShortCutCreateConf.ScCreateConfirmResult;
                                ShortCutCreateConf.Dispose();
                            }
                            //全て止める場合はループから抜ける
                            if (LastScCreateConfirmResult.CancelFlag)
                            {
                                // Ends the whole batch. Shortcuts already made stay in place, and
                                // the remaining sources are skipped.
                                break;
                            }
                        }
                        else
                        {
                            // Recording the new shortcut here means a later source in the same
                            // batch with the same target is treated as a duplicate and goes
                            // through the dialog.
                            DuplicateShortCutFileExist = false;
                            UrlLinkShortCutList[ExtensionTypeCheckFiileName] = df.ToLower();
                        }

                        //ファイル保管処理　（重複がない時　か　作成してもよい時）
                        if ((!DuplicateShortCutFileExist) || (LastScCreateConfirmResult.CreateFlag))
                        {

                            //**** 重要　**** ネットワークパスに直接ショートカットを作成できない
                            //移動先ファイルが同じでないかどうかは、親ルーチンでチェック

                            if (System.IO.File.Exists(TargetFile) || System.IO.Directory.Exists(TargetFile))
                            {
                                // The copy uses overwrite false, so an existing file at df makes
                                // it throw. That error is logged and shown, and the loop still
                                // continues with the next source.
                                if (UrlLinkCopyFlg)
                                {
                                    //---- Internet ショートカットの場合は
                                    try
                                    {
                                        // 新しいファイルをコピー
                                        System.IO.File.Copy(TargetFile, df, false);
                                    }
                                    catch (Exception err)
                                    {
                                        LogOut.LogStringOut(this.Name,
                                            "リンクショートカットの貼り付けに失敗しました。元："
                                             + TargetFile + "先：" + df + err.ToString());
                                        // リンクショートカット貼付け中に不具合が発生しました。
                                        System.Windows.Forms.MessageBox.Show(
                                            "リンクショートカットの作成に失敗しました。"
                                            , "ショートカットの作成"
                                            , System.Windows.Forms.MessageBoxButtons.OK
                                            , System.Windows.Forms.MessageBoxIcon.Warning);
                                        //エラーでも継続(ファイルがない場合などなど）

                                    }
                                }

                                //URLでない場合
                                else
                                {
                                    // fnCreateShortcutFile reports failure by returning false.
                                    // That case only shows a message and is not logged, unlike a
                                    // failed copy.
                                    if (!WinApi.fnCreateShortcutFile(df, TargetFile))
                                    {
                                       System.Windows.Forms.MessageBox.Show(
                                            "ショートカットの作成に失敗しました。"
                                            , "ショートカットの作成"
                                            , System.Windows.Forms.MessageBoxButtons.OK
                                            , System.Windows.Forms.MessageBoxIcon.Warning);
                                    }

                                }

                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(TargetFile + "が見つかりませんでした。"
                                    , "ショートカットの作成"
                                    , System.Windows.Forms.MessageBoxButtons.OK
                                    , System.Windows.Forms.MessageBoxIcon.Warning);
                            }
                        } //(保管処理部)


                        //強制画面更新（大量ショートカットの時の考慮）
                        Application.DoEvents();


                    } //(for文)

                }
                catch (Exception err)
                {
                    // Any exception that is not caught in the inner block lands here and stops the
                    // rest of the batch. The message names the file being handled at that moment.
                    LogOut.LogStringOut("Form1", TargetFile + "のショートカット作成中にエラーが発生しました ExceptMsg:" + err.ToString());
                    System.Windows.Forms.MessageBox.Show(TargetFile + "のショートカット作成中にエラーが発生しました "
                        + "ExceptMsg:" + err.ToString()
                        , "ショートカットの作成"
                        , System.Windows.Forms.MessageBoxButtons.OK
                        , System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            //------ リスト内の選択アイテムのショートカット作成
            private void Click_CreateShortCut_toolStripMenuItem(object sender, System.EventArgs e)
            {
                // With nothing selected, the handler does nothing.
                int L = this.listView_Folders.SelectedItems.Count;
                if (L > 0)
                {
                    string[] selectFiles = new string[L];
                    for (int i = 0; i < L; i++)
                    {
                        // The cast assumes every item in listView_Folders is a
                        // Class_ListViewItemWithInfo. Any other item type would throw
                        // InvalidCastException.
                        Class_ListViewItemWithInfo lvitem = (Class_ListViewItemWithInfo)this.listView_Folders.SelectedItems[i];
                        selectFiles[i] = lvitem.FileJpgInfo.FileInfo.FullName;
                    }
                    Form_FolderDialog fd = new Form_FolderDialog();
                    fd.Description = "ショートカットの作成先";
                    //新規ボタン
                    fd.ShowNewFolderButton = true;
                    //--選択フォルダ
                    fd.SelectedPath = Form1.InitData.Dt.StartFolderPath;
                    //--Diarog　開く
                    if (fd.ShowDialog() == DialogResult.OK)
                    {
                        // The destination is logged before the path check, so rejected network
                        // paths still appear in the log.
                        LogOut.LogStringOut("Form1", "ショートカットの作成先:" + fd.SelectedPath.ToString());
                        // Only drive-letter paths such as "C:\..." or rooted paths such as "/home/..." are accepted. UNC network paths
                        // fail this test and are dropped silently here.
                        if (System.Text.RegularExpressions.Regex.IsMatch( fd.SelectedPath , "^(.:|/(?!/))")) 
                        {
                            //作成先決定
                            String destnationDir = fd.SelectedPath;

                            // If the folder vanished after the dialog closed, nothing happens and
                            // no message is shown.
                            if (System.IO.Directory.Exists(destnationDir))
                            {
                                //ショートカット作成
                                CreateShotCUt(selectFiles, destnationDir);

                                // foreach でルートフォルダを取得
                                class_TreeNodeWithInfo tnode_parent = null;

                                // Picks the Dir root whose path plus a separator prefixes the destination.
                                // The trailing separator keeps "C:\ab" from matching the root
                                // "C:\a". If several roots match, the last one in tree order wins.
                                foreach (class_TreeNodeWithInfo tn in this.treeView_Folder.Nodes)
                                {
                                    if (tn.CategoryType == class_TreeNodeWithInfo.enum_CategoryType.Dir)
                                    {
                                        // A root equal to the destination itself does not match,
                                        // because of the added separator. In that case the destination
                                        // gets a new category below.
                                        if (destnationDir.StartsWith(tn.RealFullPath + Path.DirectorySeparatorChar))
                                        {
                                            tnode_parent = tn;
                                        }
                                    }
                                }
                                // A Dir root contains the destination, so the tree is walked down
                                // from that root to find the destination node, or to add it.
                                if (tnode_parent != null)
                                {
                                    class_TreeNodeWithInfo DestTevs = null;
                                    // Holds the candidate nodes at the current depth. Each pass of
                                    // the loop below moves down one level.
                                    List<class_TreeNodeWithInfo> currentNodeList = new List<class_TreeNodeWithInfo>();
                                    currentNodeList.Add(tnode_parent);
                                    class_TreeNodeWithInfo parentNode = null;
                                    // Debug.Write is compiled only into debug builds and does not
                                    // affect the search.
                                    System.Diagnostics.Debug.Write(Path.GetDirectoryName(destnationDir));
                                    // The 10000 bound caps how many levels the walk can descend.
                                    // Example: with root C:\pics and destination C:\pics\a\b, pass
                                    // 1 matches the root as a prefix and loads its children, pass
                                    // 2 matches C:\pics\a, and pass 3 finds C:\pics\a\b equal and
                                    // stops.
                                    for (int i = 0; i < 10000; i++)
                                    {
                                        class_TreeNodeWithInfo nextNode = null;

                                        // Only the first candidate that matches is used, because
                                        // both branches break out of the scan.
                                        foreach (class_TreeNodeWithInfo tn in currentNodeList)
                                        {
                                            //一致したノードの場合
                                            if (tn.RealFullPath == destnationDir)
                                            {
                                                DestTevs = tn;
                                                break;
                                            }
                                            //　パスの先頭が一致するノードは展開して次に行く
                                            else if (destnationDir.StartsWith(tn.RealFullPath + Path.DirectorySeparatorChar))
                                            {
                                                // The node is expanded before its Nodes are copied
                                                // into currentNodeList for the next pass.
                                                tn.Expand();
                                                nextNode = tn;
                                                break;
                                            }
                                        }

                                        //該当ノードがない場合は、NODE追加して　展開して次に行く
                                        if (DestTevs == null && nextNode == null)
                                        {
                                            // parentNode is null only before the first descent,
                                            // and the root always matches on the first pass, so in
                                            // practice a parent is set by the time this is
                                            // reached.
                                            if (parentNode != null)
                                            {
                                                DestTevs = CategoryManager.AddSubDirTnode(
                                                    new System.IO.DirectoryInfo(destnationDir), parentNode);
                                            }

                                        }
                                        if (nextNode != null)
                                        {
                                            // Remembered as the parent to use if the next level
                                            // has no matching child.
                                            parentNode = nextNode;
                                            currentNodeList.Clear();
                                            foreach (class_TreeNodeWithInfo tn in nextNode.Nodes)
                                            {
                                                currentNodeList.Add(tn);
                                            }
                                        }

                                        if (DestTevs != null)
                                        {
                                            break;
                                        }
                                    }
                                    // The found or newly added node is selected and the tree gets
                                    // focus, so the new shortcuts are shown.
                                    if (DestTevs != null)
                                    {
                                        //選択　２０１１１０２９
                                        this.treeView_Folder.SelectedNode = DestTevs;
                                        this.treeView_Folder.Focus();
                                    }
                                }
                                else
                                //無い場合は新しいカテゴリを作成
                                {
                                    // No Dir root contains the destination, so the destination
                                    // becomes a new top-level Dir category.
                                    class_TreeNodeWithInfo DestTevs = CategoryManager.addFileDirCategory(destnationDir, class_TreeNodeWithInfo.enum_CategoryType.Dir);
                                    this.treeView_Folder.SelectedNode = DestTevs;
                                    this.treeView_Folder.Focus();
                                }

                            }
                        }
                    }
                }
            }
                

            //------ 検索結果一覧保管 -----　
            private void Click_SearchResultSave_toolStripMenu(object sender, System.EventArgs e)
            {
                // The toolbar or menu version acts on the node currently selected in the tree.
                if (treeView_Folder.SelectedNode != null)
                {
                    SaveSearchCategory((class_TreeNodeWithInfo)this.treeView_Folder.SelectedNode);
                }
            }
            private void Click_SearchResultSave_ToolStripMenuItem(object sender, System.EventArgs e)
            {
                // The context-menu version acts on the node that was right-clicked, which can
                // differ from the selected node.
                if (treeView_Folder_RightMouseSelectedNode != null)
                {
                    SaveSearchCategory(treeView_Folder_RightMouseSelectedNode);
                }
            }

            /// <summary>
            /// Accepts only top-level Search category nodes. Any other node only gets the message
            /// at the end.
            /// </summary>
            private void SaveSearchCategory(class_TreeNodeWithInfo SearchTnode)
            {
                //選択値のチェック
                if (SearchTnode.Level == 0
                    && SearchTnode.CategoryType == class_TreeNodeWithInfo.enum_CategoryType.Search)
                {
                    //-- ファイル名入力シート --
                    string inputMsg = "「" + SearchTnode.Text + "」 の内容をフォルダに保管します。";
                    inputMsg += "\n\n";
                    inputMsg += "フォルダの名前を指定してください。";

                    // Interaction.InputBox returns "" when the user cancels, so the empty-name
                    // test below also covers Cancel.
                    string inputDirName = Microsoft.VisualBasic.Interaction.InputBox(
                           inputMsg, "検索結果保管", SearchTnode.Text, -1, -1);

                    // The code goes on only when the name is non-empty and checkFileIllegalChar
                    // returns true for it.
                    if (inputDirName != "" && Class_EtcLib.checkFileIllegalChar(inputDirName, this.Name))
                    {
                        // -- ディレクトリー選択ウィンドウ --
                        FolderBrowserDialog fd = new FolderBrowserDialog();
                        fd.Description = "保管場所を指定してください。";
                        //新規ボタン
                        fd.ShowNewFolderButton = true;
                        //--選択フォルダ
                        fd.SelectedPath = Form1.InitData.Dt.StartFolderPath;
                        //--Diarog　開く
                        if (fd.ShowDialog() == DialogResult.OK)
                        {
                            // Uses the same drive-letter or rooted-path test as the list-item
                            // handler. Here a rejected path gets a message instead of being
                            // dropped silently.
                            if (System.Text.RegularExpressions.Regex.IsMatch(fd.SelectedPath, "^(.:|/(?!/))"))
                            {
                                // Shortcuts are made only after the folder has been created
                                // successfully. The path is then rebuilt as the chosen folder plus
                                // the system separator plus the name.
                                if (MakeFolder(inputDirName, fd.SelectedPath))
                                {
                                    //作成先決定
                                    String destnationDir = fd.SelectedPath + Path.DirectorySeparatorChar + inputDirName;

                                    // 保管対象ファイルをFilearrayに移設
                                    //ByRef は使えない 用にコピー
                                    string[] selectFiles = new string[SearchTnode.FilesArray.Count];
                                    // Each FilesArray entry is cast to string, so the array must
                                    // hold only strings.
                                    for (int i = 0; i < SearchTnode.FilesArray.Count; i++)
                                    {
                                        string filepass = (string)SearchTnode.FilesArray[i];
                                        selectFiles[i] = filepass;
                                    }

                                    //ショートカット作成
                                    CreateShotCUt(selectFiles, destnationDir);

                                    //新規にツリーカテゴリィを作る
                                    class_TreeNodeWithInfo DestTevs = CategoryManager.addFileDirCategory(destnationDir, class_TreeNodeWithInfo.enum_CategoryType.Dir);
                                    // The new category is selected only when addFileDirCategory
                                    // returned a node.
                                    if (DestTevs != null)
                                    {
                                        this.treeView_Folder.SelectedNode = DestTevs;
                                        this.treeView_Folder.Focus();
                                    }
                                }
                            }
                            else
                            {
                                // The log text is shared with the command-line check, but here it
                                // records the folder chosen in the dialog.
                                LogOut.LogStringOut("Form1", "コマンドライン指定の最初がドライブ名ではない" + fd.SelectedPath);
                                System.Windows.Forms.MessageBox.Show(fd.SelectedPath + " は読み込めません。ネットワークパスの場合は、ドライブ設定してください。");
                            }
                        }
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("検索結果グループではありません");
                }
            }
        #endregion 

        //----------- ライセンスキー登録処理------
        private void Click_ToolStripMenuItem_InPutLicenseKey(object sender, System.EventArgs e)
        {
            // The dialog is given the shared InitData and this form, and it is shown modally, so
            // the main form waits until it closes.
            Form_LicenseKeyInput LicenseForm = new Form_LicenseKeyInput(Form1.InitData, this);
            LicenseForm.ShowDialog();
        }
    }
}
