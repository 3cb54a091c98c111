/*
 * Runs startup for the main map-browsing form and routes every tree selection into the list view,
 * the map browser and a back/forward history. The constructor adds a level up-down to the toolbar
 * and reads the command-line options. Form1_Shown then builds the helper objects from saved
 * settings in a fixed order, sizes the window and info panel, and navigates the browser to its
 * start page. It then opens the start file or folder, or adds the paths given on the command line.
 * Selecting a tree node runs SelectTreeViewFolderNode_DispListView, which stops the item worker
 * thread, rebuilds the sort menus, refills the list, restarts the worker and moves the map. Each
 * selection is also recorded in a capped history list that the back, forward and dropdown controls
 * move through.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.DirectoryServices;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Web;
using Microsoft.VisualBasic.Devices;
using System.Security.Cryptography;
using System.Management;


namespace RensaVio
{
    public partial class Form1 : Form
    {

        //ListViewContextMenu、ListViewIconMenu、TopMenu 共通で使えるメニュー配列
        ToolStripMenuItem[] Menu_ListViewMenuArray = new ToolStripMenuItem[5];
        /// <summary>
        /// Holds the same five view-mode items as Menu_ListViewMenuArray, but from the icon menu,
        /// in the same index order (0 small icon, 1 large icon, 2 list, 3 details, 4 thumbnail)
        /// that Form1_Shown assigns.
        /// </summary>
        ToolStripMenuItem[] IconMenu_ListViewMenuArray = new ToolStripMenuItem[5];
        /// <summary>
        /// Same five view modes from the list view's context menu, indexed like the other two
        /// arrays so ChangeListViewType receives matching items at each index.
        /// </summary>
        ToolStripMenuItem[] ContextMenu_ListViewMenuArray = new ToolStripMenuItem[5];

        //先に移動したＨＰ表示履歴用パス
        public List<string> InetHpUrl_History = new List<string>();

        //フォルダとしてビューにすでに表示してあるものは先に移動したＨＰ表示履歴に残さない様に保存しておく
        public List<string> FolderCreateName_History = new List<string>();

        //Jpg_Infoで取得したKmlファイルURL履歴用
        public List<string> FavoriteKmlUrl_History = new List<string>();

        //先に移動したフォルダ（ファイル）表示履歴用パス
        List<class_TreeNodeWithInfo> Selected_TreeNodeWithInfoHistory_List = new List<class_TreeNodeWithInfo>();

        //Selected_TreeNodeWithInfoHistory_List　の上の矢印が指し示しているもの（ユーザが操作で canBack/canForward ツールストリップを使って移動する）
        int NowSelected_TreeNodeWithInfoHistory_ListNo = -1;

        //リスト表示処理中は false
        bool ActivatedCheckExcute = false;

        Point mouseDownPoint = Point.Empty;

        /// <summary>
        /// Declared volatile so a thread polling it reads the latest value written by another
        /// thread instead of a cached copy.
        /// </summary>
        volatile bool threadCancelRequest = false;

        public int clickedItemIndex = -1;

        public Form1()
        {
            InitializeComponent();
            WinApi = new Class_WindowsAPI();


            // Builds the level up-down in code rather than in the designer, so it must be inserted
            // into toolStrip1 by hand below.
            GroupSubLevel_ToolStripNumericUpDown = new Class_ToolStripNumericUpDown();
            GroupSubLevel_ToolStripNumericUpDown.Name = "GroupSubLevel_ToolStripNumericUpDown";
            // The range is pinned to 0..0 here; Form1_Shown replaces it with the configured
            // MinGroupSubLevel and MaxGroupSubLevel once settings are loaded.
            GroupSubLevel_ToolStripNumericUpDown.NumericUpDown.Maximum = (decimal)0;
            GroupSubLevel_ToolStripNumericUpDown.NumericUpDown.Minimum = (decimal)0;
            GroupSubLevel_ToolStripNumericUpDown.Value = GroupSubLevel_ToolStripNumericUpDown.NumericUpDown.Minimum;

            GroupSubLevel_ToolStripNumericUpDown.NumericUpDown.TextAlign = HorizontalAlignment.Center;

            ToolTip workToolTip = new ToolTip();
            foreach (Control perControl in GroupSubLevel_ToolStripNumericUpDown.NumericUpDown.Controls)
            {
                workToolTip.SetToolTip(perControl, workToolTip.GetToolTip(GroupSubLevel_ToolStripNumericUpDown.NumericUpDown));
            }
            workToolTip.SetToolTip(GroupSubLevel_ToolStripNumericUpDown.NumericUpDown, "フォルダ毎のグループ内表示深さ");

            // Only the Tick handler is wired here; nothing in this method starts the timer or sets
            // its interval.
            ValueChanged_GroupSubLevel_ToolStripNumericUpDown_Timer = new System.Windows.Forms.Timer();
            ValueChanged_GroupSubLevel_ToolStripNumericUpDown_Timer.Tick += new EventHandler(ValueChanged_GroupSubLevel_ToolStripNumericUpDown_process);

            //初期値、未選択状態はDisable
            GroupSubLevel_ToolStripNumericUpDown.Enabled = false;

            //挿入位置は toolStrip1 の23番目
            int GroupSubLevel_ToolStripNumericUpDown_insertNo = 23;

            //デザインモードで挿入した個数が想定数（31個）ではない場合
            if (31 != toolStrip1.Items.Count)
            {
                // This is only a warning: the insert below still runs at index 23, so with a
                // different item count the up-down lands in a different place on the toolbar.
                MessageBox.Show("this.toolStrip1.Items.Count が GroupSubLevel_ToolStripNumericUpDown_insertNo 用の想定数と違う");
            }

            toolStrip1.Items.Insert(GroupSubLevel_ToolStripNumericUpDown_insertNo, GroupSubLevel_ToolStripNumericUpDown);

            //コマンドライン引数
            args = Environment.GetCommandLineArgs();
            args_AddCategorysStart = 1;
            // Index 0 of GetCommandLineArgs is the executable path, so options and paths are
            // scanned from index 1.
            CmdLineOption = Check_CmdLineOption(args, args_AddCategorysStart);

            // CheckOs and LogOut are created here, before Form1_Shown, because Shown uses both
            // before InitData exists and the catch block there relies on LogOut.
            CheckOs = new Class_CheckOs();
            LogOut = new Class_LogOut();
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            try
            {
                // Each of the three failure codes (0, -1, -2) only shows a warning; startup
                // continues in every case.
                int bitAandIE = CheckOs.CheckEnable();
                if (bitAandIE == 0 )
                {
                    MessageBox.Show("対応OSは Windows7 以上です。正しく動作しない可能性があります。", "実行環境チェック", MessageBoxButtons.OK, MessageBoxIcon.Error );
                }
                else if (bitAandIE == -1)
                {
                    MessageBox.Show(".NET Framework 4 以上がインストールされていません。正しく動作しない可能性があります。"
                                       + "\r\n\r\n\r\n" + "http://msdn.microsoft.com/ja-jp/netframework/default.aspx" + "\r\n"
                                       +                  "のサイトを参照して、.NET Framework 4 以上をインストールしてください。", "実行環境チェック", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (bitAandIE == -2)
                {
                    MessageBox.Show("対応しないバージョンのIEがインストールされているため、正しく動作しない可能性があります。XPではV8.0以上、Vista以降は V9.0以上が必要です。", "実行環境チェック", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                //起動バージョン取得ログ処理
                string VerbuiCode;
                // The value read here becomes the leading part of the string built by
                // MakeLicenseUrlString below.
                VerbuiCode = CheckOs.ReadSet_ReverseInstallDateTime();

                //ユーザ設定格納クラスのオブジェクト化
                InitData = new Class_SetInitData();

                //ログ出力の有無
                LogOut.FileOut = InitData.Dt.LogOut;

                // Must run after InitData is created, because MakeLicenseUrlString reads the
                // license arrays and LicenseUniqKey from it, together with the N option parsed in
                // the constructor.
                LicenseUrlString = MakeLicenseUrlString(VerbuiCode);

                NetInitData = new Class_SetNetInitData();
                // Throwing here jumps to the catch below, which turns on file logging, shows the
                // exception and ends the process with exit code 1.
                if (InitData.Dt.LicenseUniqKey == "NG")		//openのチェック
                {
                    //異常終了
                    throw new Exception();
                }

                //アドレス分析用のクラスのオブジェクト化
                AddressAnalyze = new Class_AddressAnalyze();

                GetFileStreamOfInetData = new Class_GetFileStreamOfInetData();

                //データファイルリスト表示のソート
                nowListSortType = InitData.Dt.ListSortType;
                // Both sort fields start from the same saved value.
                SelectTimeListSortType = nowListSortType;

                JpgInfoFileManager = new Class_JpgInfoFileManager();

                //標準ウインドサイズ
                NormalWindowWidth = InitData.Dt.WindowWidth;
                // The saved size is clamped to the working area of the screen holding the form;
                // for example, a saved width of 1920 on a 1366-pixel-wide working area gives 1366.
                if (Screen.GetWorkingArea(this).Width < NormalWindowWidth)
                {
                    NormalWindowWidth = Screen.GetWorkingArea(this).Width;
                }

                NormalWindowHeight = InitData.Dt.WindowHeight;
                if (Screen.GetWorkingArea(this).Height < NormalWindowHeight)
                {
                    NormalWindowHeight = Screen.GetWorkingArea(this).Height;
                }

                this.Width = NormalWindowWidth;
                this.Height = NormalWindowHeight;

                //ToolsStrip内のUpDownボタンの動作値設定
                GroupSubLevel_ToolStripNumericUpDown.NumericUpDown.Maximum = InitData.Dt.MaxGroupSubLevel;
                // Replaces the 0..0 range set in the constructor with the configured limits.
                GroupSubLevel_ToolStripNumericUpDown.NumericUpDown.Minimum = InitData.Dt.MinGroupSubLevel;

                //コマンドラインオプションがある時は、読み込ませるファイルの開始位置を一つ進める
                if (CmdLineOption.ExistCmdLineOpt)
                {
                    // When an option occupies index 1, the file and folder arguments start at
                    // index 2.
                    args_AddCategorysStart++;
                }

                //コマンドラインオプションB
                if (CmdLineOption.OptB)
                {
                    InitData.Dt.BrowserContextMenu = true;
                }

                //コマンドラインオプションL
                if (CmdLineOption.OptL)
                {
                    InitData.Dt.LogOut = true;
                    // Option L forces logging on even when the saved settings have it off, and
                    // shows the logger's message.
                    LogOut.FileOut = InitData.Dt.LogOut;
                    LogOut.ShowMessage();
                }

                //コマンドラインオプションN
                if (CmdLineOption.OptN)
                {
                    MessageBox.Show("オプションNで、ライセンスキーを強制的に無効にします。", "ライセンスキー無効", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                //infoPanel上に浮かせて使われるWebブラウザ
                InfoIE = new Class_InfoIEcontrol(NetInitData.NetDt.InfoIEcontrolControlStteing);
                // The floating info browser is created from network settings, so NetInitData must
                // already exist.
                InfoIE.ShowStartUp();

                //infoPanel上に浮かせて表示（画像、Youtube二種類ではなく線路交点図がついていた時表示する線路交点図ボタン表示ＰＡＮＥＬ）
                MainInfoPanelManager = new Class_InfoPanel_Manager(InfoPanel, NetInitData.NetDt.Main_InfoPanelData);

                //Infoパネルの表示高さ（0以下の時はパネル無し）
                int InfoPanelHeight = MainInfoPanelManager.GetInfoPanelHeight();
                // The designer height of InfoPanel is taken as the baseline before any resizing.
                int Form1_addHeight_whenShown = InfoPanel.Height;             //デザインモードでのInfoPanel表示時のサイズ
                // Example: a designer height of 100 and a wanted height of 150 give PlusOrMinus
                // 50. The split container shrinks by 50, and the panel grows by 50 and moves up by
                // 50, so its bottom edge stays put.
                if (InfoPanelHeight > 0)
                {
                    //パネル表示開始のために高さを減らす
                    int PlusOrMinus = InfoPanelHeight - Form1_addHeight_whenShown;

                    //マップを表示するブラウザ囲いパネル panel_Form1_BrowserArea も下方向に伸縮するように、MainSplitContainer を使うようにした
                    MainSplitContainer.Height -= PlusOrMinus;

                    InfoPanel.Height += PlusOrMinus;
                    InfoPanel.Top -= PlusOrMinus;

                    MainInfoPanelManager.TargrtInfoPanelUsed = true;

                    MainInfoPanelManager.ReadyInfoPanel();
                }
                else
                {
                    // With no info panel, its designer height is given back to the split
                    // container.
                    InfoPanel.Visible = false;
                    MainSplitContainer.Height += Form1_addHeight_whenShown;
                }

                //ドラッグドロップやコマンドライン引数で読み込ませるファイル（ネットワーク)を分析
                string[] workaddLinks;
                // Must run after the increment above so that an option argument is not treated as
                // a path.
                workaddLinks = Get_AddCategorys_inCmdLine(args, args_AddCategorysStart);

                this.Text = Class_InitData.realName;
                this.Form_WaitDialog = new Form_WaitDialog();

                // MainBrowser has to exist before CategoryManager, which takes it as a constructor
                // argument.
                this.MainBrowser = new Class_BrowserManger(this.panel_Form1_BrowserArea, Class_BrowserManger.enum_Target.Main);

                CategoryManager = new Class_CategoryManager(this, this.treeView_Folder, this.listView_Folders, this.MainBrowser);

                // Slots are filled in the fixed order 0 small icon, 1 large icon, 2 list, 3
                // details, 4 thumbnail; the same mapping is used for all three arrays.
                this.Menu_ListViewMenuArray[1] = this.LargeIcon_ToolStripMenuItem;
                this.Menu_ListViewMenuArray[3] = this.Deatils_ToolStripMenuItem;
                this.Menu_ListViewMenuArray[2] = this.List_ToolStripMenuItem;
                this.Menu_ListViewMenuArray[0] = this.SmallIcon_ToolStripMenuItem;
                this.Menu_ListViewMenuArray[4] = this.Thumbnail_ToolStripMenuItem;

                this.IconMenu_ListViewMenuArray[1] = this.largeIconToolStripMenuItem;
                this.IconMenu_ListViewMenuArray[3] = this.detailsToolStripMenuItem;
                this.IconMenu_ListViewMenuArray[2] = this.listToolStripMenuItem;
                this.IconMenu_ListViewMenuArray[0] = this.smallIconToolStripMenuItem;
                this.IconMenu_ListViewMenuArray[4] = this.ThumbnailToolStripMenuItem;

                this.ContextMenu_ListViewMenuArray[1] = this.LargeIcon_ContextToolStripMenuItem;
                this.ContextMenu_ListViewMenuArray[3] = this.Detail_ContextToolStripMenuItem;
                this.ContextMenu_ListViewMenuArray[2] = this.List_ContexttoolStripMenuItem;
                this.ContextMenu_ListViewMenuArray[0] = this.SmallIcon_ContextToolStripMenuItem;
                this.ContextMenu_ListViewMenuArray[4] = this.Thumbnail_ContextToolStripMenuItem;

                // The designer item counts are captured before any sort items are added, so
                // SelectTreeViewFolderNode_DispListView can later strip its temporary items back
                // down to these counts.
                this.initSortMenuItem_Count = SortMenuItem.DropDownItems.Count;
                this.initSort_toolStripMenuItem_DropDownItems_Count = Sort_toolStripMenuItem.DropDownItems.Count;

                ListView_SelectedIndexChanged_Timer = new System.Windows.Forms.Timer();
                ListView_SelectedIndexChanged_Timer.Tick += new EventHandler(ListView_SelectedIndexChanged_process);


                AddApliItem_to_ToolStripMenu();

                // FormSplitChange applies the saved layout and returns the status that is stored
                // as the current one.
                NowFormSplitStatus = FormSplitChange(InitData.Dt.InitFormSplitStatus);

                //ライセンスキーが有効でない時はライセンスキー入力用メニューを表示する
                if (InitData.Dt.LicenseKeyArray == null || CmdLineOption.OptN)
                {
                    // The key entry menu appears when no key array is stored or when option N
                    // forces the key off.
                    ToolStripMenuItem_InPutLicenseKey.Visible = true;
                }

                // An empty point array gives a file manager with no markers, used only for the
                // start page.
                Class_FileJpgInfo[] InitPoints = new Class_FileJpgInfo[0];
                Class_FileManager InitFileManager = new Class_FileManager(InitPoints);
                if (!MainBrowser.NavigateFileWaitToMap(InitFileManager, Class_BrowserManger.enum_DispType.start, nowListSortType, Class_BrowserManger.UrlType.Regular))
                {
                    LogOut.LogStringOut("Form1", "ブラウザが初期表示ＵＲＬに移動できない");
                }
                // Closed during the map wait: the wait's message pump took the quit, so end here.
                if (this.IsDisposed)
                {
                    // Exit code 0 ends the process at once, so none of the start-folder handling
                    // below runs on a closed form.
                    Environment.Exit(0);
                }


                //起動時に移動してマップを表示するタグ
                class_TreeNodeWithInfo workFolderPoint_start = null;
                
                //コマンドライン引数で地図表示したいファイル、フォルダ名がついた
                if (workaddLinks.Length > 0)
                {
                    // The local variable is passed by value, so it is still null after this call
                    // and the tree selection below does not run for command-line paths.
                    AddTnode_inCmdLine(workFolderPoint_start, workaddLinks);
                }
                else
                {
                    //StartFolder が存在すれば、設定されたスタート地図（ファイル/フォルダ）表示
                    if(InitData.Dt.StartFolder)
                    {
                        // Only a path starting with a drive letter or a single "/" is accepted, so UNC
                        // network paths are rejected.
                        workFolderPoint_start = null;
                        string workFilename = InitData.Dt.StartFolderPath;
                        // Examples: "C:\Photos" matches through the drive branch and "/data"
                        // matches through the slash branch, while "//host/share" and
                        // "\\host\share" fail and reach the message below.
                        if (Regex.IsMatch(workFilename, @"^(.:|/(?!/))"))
                        {
                            // A file is checked before a folder, so a path that exists as a file
                            // is always added as a File category.
                            if (File.Exists(workFilename))		//ファイル（の場合）	
                            {
                                workFolderPoint_start = CategoryManager.addFileDirCategory(workFilename, class_TreeNodeWithInfo.enum_CategoryType.File);
                            }
                            else
                            {
                                if (Directory.Exists(workFilename))		            //フォルダ（の場合）
                                {
                                    workFolderPoint_start = CategoryManager.addFileDirCategory(workFilename, class_TreeNodeWithInfo.enum_CategoryType.Dir);
                                }
                                else
                                {
                                    LogOut.LogStringOut("Form1", "スタートフォルダ指定は存在しない:" + workFilename);
                                    MessageBox.Show("スタートフォルダ " + workFilename + " が見つかりません");
                                }
                            }
                        }
                        else
                        {
                            LogOut.LogStringOut("Form1", "コマンドライン指定の最初がドライブ名ではない" + workFilename);
                            MessageBox.Show(workFilename + " は読み込めません。ネットワークパスの場合は、ドライブ設定してください。");
                        }
                    }
                }
                // Selecting the node raises treeView_Folder_AfterSelect, which fills the list view
                // and moves the map to the start location.
                if (workFolderPoint_start != null)
                {
                    treeView_Folder.SelectedNode = workFolderPoint_start;
                    treeView_Folder.Focus();
                }
            }

            catch (Exception Ex)
            {
                // Logging is forced on here so that the failure is written to the file even when
                // the settings have logging off.
                InitData.Dt.LogOut = true;
                LogOut.FileOut = InitData.Dt.LogOut;
                LogOut.LogStringOut("Form1", "起動時の初期化処理で失敗しました（Form1の最初の表示） ExceptMsg:" + Ex.ToString());
                MessageBox.Show("起動時の初期化処理で失敗しました ExceptMsg:" + Ex.ToString(), "起動時初期化処理", MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogOut.LogStringOut("Form1", "強制終了します。");
                Environment.Exit(1);
            }
            // Reached only after a successful startup, because the catch block ends the process.
            timer1.Enabled = true;
        }

        /// <summary>
        /// Returns inReverseInstallDateTime followed by a mixed code. It takes the characters of
        /// LicenseUniqKey from last to first and puts one character of the key array after each,
        /// then replaces every digit d with the character code 67 + d, so '0' becomes 'C' and '9'
        /// becomes 'L'.
        /// </summary>
        private string MakeLicenseUrlString(string inReverseInstallDateTime)
        {
            string licenseUrlString = "";
            licenseUrlString += inReverseInstallDateTime;



            string[] splitCodes;
            // The stored key array is used only when it exists and option N is off; otherwise the
            // NoLicenseKeyArray fallback is used.
            if (InitData.Dt.LicenseKeyArray != null && ! CmdLineOption.OptN)
            {
                splitCodes = InitData.Dt.LicenseKeyArray;
            }
            else
            {
                splitCodes = InitData.Dt.NoLicenseKeyArray;
            }

            string keyCodes = "";
            int charIndex = 0;
            int codeIndex = 0;
            int Length = InitData.Dt.LicenseUniqKey.Length;
            // Requires at least four entries of at least four characters each in splitCodes. With
            // a 6-character key, the order is key[5], code0[0], key[4], code0[1], key[3],
            // code0[2], key[2], code0[3], key[1], code1[0], key[0], code1[1].
            for (int i = Length; i > 0; i--)
            {
                keyCodes += InitData.Dt.LicenseUniqKey.Substring(i - 1, 1);
                keyCodes += splitCodes[codeIndex].Substring(charIndex, 1);
                charIndex++;
                // After the fourth character of an entry the loop moves to the next entry, and
                // after entry 3 it wraps back to entry 0, so a key longer than 16 characters
                // reuses the same codes.
                if (charIndex > 3)
                {
                    charIndex = 0;
                    codeIndex++;
                    if (codeIndex > 3)
                    {
                        codeIndex = 0;
                    }
                }
            }

            string modKeyCodes = "";
            Length = 0;
            for (; Length < keyCodes.Length; Length++)
            {
                string workStr = keyCodes.Substring(Length, 1);
                int strToInt;
                // Only single digits 0 to 9 parse here, so every other character is copied
                // unchanged.
                if ( Int32.TryParse(workStr, out strToInt) )
                {
                    modKeyCodes += ((char)(67 + strToInt)).ToString();
                }
                else
                {
                    modKeyCodes += workStr;
                }
            }

            licenseUrlString += modKeyCodes;
            return licenseUrlString;
        }


        private void treeView_Folder_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Child nodes are built on demand just before the node opens, not when the tree is
            // first loaded.
            CategoryManager.addSubNode(e.Node);
        }

        /// <summary>
        /// ＴＲＥＥのアイテムの中からアイテムが選択されたら発生
        /// </summary>
        private void treeView_Folder_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Node types other than InetHp, Search, Dir and File fall through every branch, so
            // selecting one changes nothing.
            if (((class_TreeNodeWithInfo)e.Node).CategoryType == class_TreeNodeWithInfo.enum_CategoryType.InetHp)
            {
                ExcuteAplication_toolStripDropDownButton.Enabled = false;
                ExcuteApliMenu_ToolStripMenuItem.Enabled = false;
                ReSearch_toolStripMenu.Enabled = false;
                SearchResultSave_toolStripMenu.Enabled = false;
                // Web page nodes have no folder depth and no apps to run, so the run, search and
                // level controls are all disabled.
                GroupSubLevel_ToolStripNumericUpDown.Enabled = false;

                // Any negative index, here -9, asks the list view for its default first selection.
                SelectTreeViewFolderNode_DispListView((class_TreeNodeWithInfo)e.Node, -9);
                SetSelectedTreeNodeWithInfoHistory((class_TreeNodeWithInfo)e.Node);
            }
            else if (((class_TreeNodeWithInfo)e.Node).CategoryType == class_TreeNodeWithInfo.enum_CategoryType.Search)
            {
                ExcuteAplication_toolStripDropDownButton.Enabled = true;
                ExcuteApliMenu_ToolStripMenuItem.Enabled = true;
                ReSearch_toolStripMenu.Enabled = true;
                SearchResultSave_toolStripMenu.Enabled = true;
                // Search results can be searched again and saved, but the level up-down stays off
                // because it applies only to folders.
                GroupSubLevel_ToolStripNumericUpDown.Enabled = false;

                SelectTreeViewFolderNode_DispListView((class_TreeNodeWithInfo)e.Node, -9);
                SetSelectedTreeNodeWithInfoHistory((class_TreeNodeWithInfo)e.Node);
            }
            else if (((class_TreeNodeWithInfo)e.Node).CategoryType == class_TreeNodeWithInfo.enum_CategoryType.Dir || ((class_TreeNodeWithInfo)e.Node).CategoryType == class_TreeNodeWithInfo.enum_CategoryType.File)
            {
                ExcuteAplication_toolStripDropDownButton.Enabled = true;
                ExcuteApliMenu_ToolStripMenuItem.Enabled = true;
                ReSearch_toolStripMenu.Enabled = false;
                SearchResultSave_toolStripMenu.Enabled = false;

                if (((class_TreeNodeWithInfo)e.Node).CategoryType == class_TreeNodeWithInfo.enum_CategoryType.File)
                {
                    // A single file has no sub-levels, so only Dir nodes enable the level up-down.
                    GroupSubLevel_ToolStripNumericUpDown.Enabled = false;
                }
                else
                {
                    GroupSubLevel_ToolStripNumericUpDown.Enabled = true;
                }
                //チェックの結果、そのフォルダ（ファイル）が存在しない場合は、ツリーのノードを削除する
                if (!FileDirExistCheck(((class_TreeNodeWithInfo)e.Node).RealFullPath))
                {
                    // A node whose path no longer exists is removed and not added to history.
                    // Removing the selected node selects its neighbour, which raises AfterSelect
                    // again.
                    RemoveTreeNode(e.Node);
                    return;
                }
                // Reached only for nodes whose path still exists, so history never records a
                // removed node.
                SelectTreeViewFolderNode_DispListView((class_TreeNodeWithInfo)e.Node,-9);
                SetSelectedTreeNodeWithInfoHistory((class_TreeNodeWithInfo)e.Node);
            }
        }

        /// <summary>
        /// SelectTreeViewFolderNode_DispListView メインプログラム
        /// </summary>
        /// <param name="in_TreeNodeWithInfo">選択されたノード</param>
        /// <param name="inSelectIndex">LISTVIEWに表示するときに選択してほしいアイテムNo, 負の時は既定処理（先頭アイテム）</param>
        private void SelectTreeViewFolderNode_DispListView(class_TreeNodeWithInfo in_TreeNodeWithInfo, int inSelectIndex)
        {
            //選択ノードがフォルダ、ファイルの場合は、存在チェックをする
            if (in_TreeNodeWithInfo.CategoryType == class_TreeNodeWithInfo.enum_CategoryType.Dir || in_TreeNodeWithInfo.CategoryType == class_TreeNodeWithInfo.enum_CategoryType.File)
            {
                // This second existence check covers callers other than AfterSelect; it returns
                // without a message and before any control is disabled.
                if (!FileDirExistCheck(in_TreeNodeWithInfo.RealFullPath))
                {
                    return;
                }
            }

            //先にコントロールを Disableに キーボード、マウスで操作できないようにしてからメインスレッド（もしくはSubスレッド）を処理する
            SousaEnableDisable(this, false);
            
            // Stays false for the whole rebuild and is set back to true only at the very end,
            // after the final 500 ms pause.
            ActivatedCheckExcute = false;
            
            // The worker thread must be stopped before the list is cleared and refilled, because
            // it processes the list view items.
            if (ExcuteFlg)
            {
                ThreadStopWait();
            }
            int RepCNT = 0;
            while (ExcuteFlg)
            {
                // The count is checked before each 50 ms sleep, so the loop gives up after 1001
                // sleeps, about 50 seconds. It then logs the timeout and carries on anyway.
                if (RepCNT > 1000) //約５０秒以内に収まらない時はタイムアウトとする
                {
                    LogOut.LogStringOut("Form1", "タイムアウト（スレッド終了待ち）" + in_TreeNodeWithInfo.FullPath.ToString());
                    break;
                }
                LogOut.LogStringOut("Form1", "スレッド終了待ち");
                System.Threading.Thread.Sleep(50);
                RepCNT ++;
            }

            //リストビューのヘッダクリック・メニュの、ソートメニューの前準備
            //メニュの一時追加分を削除する
            RepCNT = 0;
            // Temporary sort items are always inserted at index 0, so removing from the front
            // until the count drops to the designer count leaves the fixed items intact.
            while (SortMenuItem.DropDownItems.Count > initSortMenuItem_Count)
            {
                SortMenuItem.DropDownItems.RemoveAt(0);
            }
            RepCNT = 0;
            while (Sort_toolStripMenuItem.DropDownItems.Count > initSort_toolStripMenuItem_DropDownItems_Count)
            {
                Sort_toolStripMenuItem.DropDownItems.RemoveAt(0);
            }

            //リストビューのヘッダクリック・メニュの作成
            //メニュの一時追加を実行
            RepCNT = Class_CategoryManager.columnName_list.Length - 1;
            // The loop walks the column names from last to first and inserts each at index 0, so
            // the finished menu lists them in columnName_list order, ahead of the fixed items.
            while (RepCNT >= 0)
            {
                bool addok = false;
                //フォルダ(File/Dir/Search/InetHP別に)カラムによっては、ヘッダ追加の有無をわける
                if (Class_CategoryManager.columnName_list[RepCNT] == Class_CategoryManager.TitleFolderName)
                {
                    // The folder-name column is offered for Search, Dir and InetHp nodes only; for
                    // a File node, or any other type, addok stays false.
                    if (in_TreeNodeWithInfo.CategoryType == class_TreeNodeWithInfo.enum_CategoryType.Search || in_TreeNodeWithInfo.CategoryType == class_TreeNodeWithInfo.enum_CategoryType.Dir)
                    {
                        addok = true;
                    }
                    else if (in_TreeNodeWithInfo.CategoryType == class_TreeNodeWithInfo.enum_CategoryType.InetHp)
                    {
                        addok = true;
                    }
                    else if (in_TreeNodeWithInfo.CategoryType == class_TreeNodeWithInfo.enum_CategoryType.File)
                    {
                        addok = false;
                    }
                }
                else
                {
                    addok = true;
                }

                if (addok)
                {
                    //右クリックメニュー用の追加
                    ToolStripMenuItem workMennu = new ToolStripMenuItem();
                    workMennu.Text = Class_CategoryManager.columnName_list[RepCNT];
                    // Both menus share one Click handler, so the item's text is what tells the
                    // handler which column to sort by.
                    workMennu.Click += new EventHandler(Click_SortMenuItem);
                    SortMenuItem.DropDownItems.Insert(0, workMennu);

                    //リストビュー上のメニュ用の追加
                    ToolStripMenuItem workMennu_toolStripMenuItem = new ToolStripMenuItem();
                    workMennu_toolStripMenuItem.Text = Class_CategoryManager.columnName_list[RepCNT];
                    workMennu_toolStripMenuItem.Click += new EventHandler(Click_SortMenuItem);
                    Sort_toolStripMenuItem.DropDownItems.Insert(0, workMennu_toolStripMenuItem);
                }
                RepCNT--;
            }

            //指定以外URLに移動する前にイベントの実行を禁止する
            MainBrowser.EventCallExcute = false;

            //指定以外URLに移動する
            MainBrowser.BrowserBlank();

            //ＩＥＷＢ上に浮かせて表示するHTMLと紐づいた画像を非表示にする
            Form1.showImage(this, null);

            //ListViewにファイルを表示
            bool addListViewResult = CategoryManager.addListView(in_TreeNodeWithInfo);

            //ListView Hederのサイズを整える。無しにすると潰れた見栄えになる
            listView_Folders.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            // The saved view type is applied again on every selection, and the three menu arrays
            // are passed so all three menus can show the matching mode.
            CategoryManager.ChangeListViewType(InitData.Dt.listViewType, this.Menu_ListViewMenuArray, this.IconMenu_ListViewMenuArray, this.ContextMenu_ListViewMenuArray);

            //選択ノードが FileであればファイルパスからDirパスに変更
            string FolderNoHaveSubLevelFullPath = in_TreeNodeWithInfo.RealFullPath;
            if (in_TreeNodeWithInfo.CategoryType == class_TreeNodeWithInfo.enum_CategoryType.File)
            {
                FolderNoHaveSubLevelFullPath = Path.GetDirectoryName(FolderNoHaveSubLevelFullPath);
            }

            // The handler is detached while the node's own level is loaded, so that loading does
            // not count as a user change. Detaching and reattaching the same method keeps exactly
            // one subscription; on the first call the -= does nothing.
            GroupSubLevel_ToolStripNumericUpDown.NumericUpDown.ValueChanged -= new EventHandler(ValueChanged_GroupSubLevel_ToolStripNumericUpDown);
            GroupSubLevel_ToolStripNumericUpDown.Value = in_TreeNodeWithInfo.GroupSubLevel;
            GroupSubLevel_ToolStripNumericUpDown.NumericUpDown.ValueChanged += new EventHandler(ValueChanged_GroupSubLevel_ToolStripNumericUpDown);

            // Started only after addListView has filled the list, so the worker sees the new
            // items.
            ThreadStart(listView_Folders);		            //リストビューのアイテム処理スレッドを開始


            //クリックした本位置の表示範囲と（Zoom、センターMapのＩＤ）位置表示
            class_TreeNodeWithInfo.MapAttribute MapAttributeDate = in_TreeNodeWithInfo.MapAttributeData;
            // For a Dir or File node the path was checked above; the map page is built from the
            // node's file manager using the current sort order.
            if (MainBrowser.NavigateFileWaitToMap(in_TreeNodeWithInfo.FileManager, Class_BrowserManger.enum_DispType.map, nowListSortType, Class_BrowserManger.UrlType.Regular)) //画像ファイル表示のURLに移動
            {
                LogOut.LogStringOut("Class_CategoryManager", "ブラウザの指定ＵＲＬ移動完了");
                //指定ＭａｐのCenterIdoが標準値でなければ、変更する。
                if (MapAttributeDate.CenterIdo.degree != InitData.Dt.initIdoKeido.degree)
                {
                    // Only the degree part of the centre latitude is compared with the configured
                    // default, and only when it differs are the size, centre, zoom and map type
                    // reapplied.
                    MainBrowser.ChangeAttribute(MainBrowser.Size, class_JpgInfo.IdoKeido2Value(MapAttributeDate.CenterIdo), class_JpgInfo.IdoKeido2Value(MapAttributeDate.CenterKeido), MapAttributeDate.Zoom, MapAttributeDate.TypeId);
                }
                MainBrowser.SetKmlLayer(InitData.Dt.kmlDataArray);
                // Events are turned back on only after the KML layers are set, so that setting
                // them raises no handler calls.
                MainBrowser.EventCallExcute = true;
                if ( InitData.Dt.MapMarkerBaloonExist == true )
                {
                    Class_BrowserManger.BaloonContent[] MarkerBaloonContent;
                    // Balloon content comes from the list that was just filled, so this step must
                    // run after addListView.
                    MarkerBaloonContent = CategoryManager.GetMarkerBaloonContent();
                    MainBrowser.SetBaloonContent(MarkerBaloonContent);
                }
                MainBrowser.RequestRepAddr();
            }
            else
            {
                LogOut.LogStringOut("Class_CategoryManager", "ブラウザが指定ＵＲＬに移動できない");
                MainBrowser.EventCallExcute = true;
            }

            //Status-barにフォルダ名かファイル名をセット
            Form1.showStatusBarText(this, "", in_TreeNodeWithInfo.RealFullPath);

            //Form-Title にフォルダ名かファイル名をセット
            this.Text = in_TreeNodeWithInfo.Text + " - " + Class_InitData.realName;

            //新しいビューにデータを表示するときに選択してほしいアイテムのインデックスを設定する
            int selectItemIndex = 0;
            // Example: with items whose FlType values are "Non", "Non" and "Jpg", the index
            // becomes 2; if every item is "Non" or the list is empty, it stays 0.
            if ( inSelectIndex < 0)
            {
                //ファイル種別が"Non"以外の最初のアイテム、見つからない時は先頭のアイテム(初期アイコン選択)
                if (listView_Folders.Items.Count > 0)
                {
                    int perNoFile = 0;
                    while (perNoFile < listView_Folders.Items.Count)
                    {
                        if (((Class_ListViewItemWithInfo)listView_Folders.Items[perNoFile]).FileJpgInfo.JpgInfo.FlType != "Non")
                        {
                            selectItemIndex = perNoFile;
                            break;
                        }
                        perNoFile++;
                    }
                }
            }
            else
            {
                selectItemIndex = inSelectIndex;
                // A requested index past the end is clamped to the last item; for example 7 with
                // five items gives 4. With an empty list this gives -1.
                if (listView_Folders.Items.Count <= selectItemIndex)
                {
                    selectItemIndex = listView_Folders.Items.Count - 1;
                }
            }
            CategoryManager.SelectItemByIndex(selectItemIndex);

            //スライドショーへの移動を可能にする
            SlideShow_toolStripButton.Enabled = true;
            SlideShow_ToolStripMenuItem.Enabled = true;

            //一つ上の階層への移動は、ルートではないフォルダの時だけ可能にする
            GotoParent_toolStripButton.Enabled = false;
            GotoParent_toolStripMenuItem.Enabled = false;
            // Going up a level is allowed only for a folder that is not a root node; files,
            // searches and web pages keep both controls disabled.
            if (in_TreeNodeWithInfo.CategoryType == class_TreeNodeWithInfo.enum_CategoryType.Dir)
            {
                if (!in_TreeNodeWithInfo.RootNode)
                {
                    GotoParent_toolStripButton.Enabled = true;
                    GotoParent_toolStripMenuItem.Enabled = true;
                }
            }
            //ここまでが、時間のかかる処理であり、コントロールの操作を有効にする
            SousaEnableDisable(this, true);
            
            //リスト表示が全部はできなかった時
            if(!addListViewResult)
            {
                // Shown after the controls are enabled again, so the user can close the box and
                // use the partial list.
                MessageBox.Show("ファイルやフォルダが多すぎるか( 最大：" + InitData.Dt.MaxListviewItemNo.ToString() + " )、一部のファイルの解析に失敗しました",
                                "グループ内データリスト表示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            //画面前面に持ってくる
            this.Activate();

            //コントロール解放をちょっと遅らせる
            System.Threading.Thread.Sleep(500);

            // Set last, after the Activate call and the pause, so code that checks this flag
            // ignores the activation caused by this method.
            ActivatedCheckExcute = true;
        }


        private void SetSelectedTreeNodeWithInfoHistory(class_TreeNodeWithInfo Add_TreeNodeWithInfo)
        {
            // When the selection came from the history controls, nothing is added, so moving back
            // or forward does not change the list.
            if (!TreeNode_selectedByHistory)
            {
                // Oldest entries are dropped until there is room; with a maximum of 3 and [A, B,
                // C], selecting D gives [B, C, D]. Entries ahead of the cursor are not removed,
                // and the new node is placed after them.
                while (Selected_TreeNodeWithInfoHistory_List.Count >= InitData.Dt.Selected_TreeNodeWithInfoHistory_ListMax)
                {
                    Selected_TreeNodeWithInfoHistory_List.RemoveAt(0);
                }
                Selected_TreeNodeWithInfoHistory_List.Add(Add_TreeNodeWithInfo);

                SetItem_TreeNodeWithInfoHistory_Control();
                // The cursor is moved to the newly added last entry without navigating, because
                // the node is already selected.
                Set_Selected_TreeNodeWithInfoHistory_Control(Selected_TreeNodeWithInfoHistory_List.Count - 1, false);
            }

            // Always cleared, so a history-driven selection skips exactly one add.
            TreeNode_selectedByHistory = false;
        }

        /// <summary>
        ///   ToolStripSplitButton のドロップダウンアイテムが選択された時に実行
        /// </summary>
        private void DropDownItemClicked_History_toolStripSplitButton(object sender, EventArgs e)
        {
            ToolStripMenuItem workItem = (ToolStripMenuItem)sender;
            ToolStripSplitButton navi_toolStripSplitButton = (ToolStripSplitButton)workItem.OwnerItem;

            int workIndex = navi_toolStripSplitButton.DropDownItems.IndexOf(workItem);
            // The dropdown lists the newest entry first, so its index counts from the end of the
            // list. With 5 entries, dropdown item 0 maps to entry 4 and item 4 maps to entry 0.
            int gotoNo = Selected_TreeNodeWithInfoHistory_List.Count - workIndex -1;

            Set_Selected_TreeNodeWithInfoHistory_Control(gotoNo, true);
        }

        /// <summary>
        ///  ToolStripButton の「戻る」（戻る先にアイテムがあれば移動する）が、クリックされた時
        /// </summary>
        private void Click_NaviBack_toolStripButton(object sender, EventArgs e)
        {
            // Passes the cursor minus one; any range check is left to
            // Set_Selected_TreeNodeWithInfoHistory_Control.
            Set_Selected_TreeNodeWithInfoHistory_Control(NowSelected_TreeNodeWithInfoHistory_ListNo - 1, true);
        }

        /// <summary>
        ///　ToolStripButton の「進む」（戻った先から進む場合は、進む先にアイテムがあれば移動する）が、クリックされた時
        /// </summary>
        private void Click_NaviForward_toolStripButton(object sender, EventArgs e)
        {
            // Passes the cursor plus one, as the menu-item version below does.
            Set_Selected_TreeNodeWithInfoHistory_Control(NowSelected_TreeNodeWithInfoHistory_ListNo + 1, true);
        }

        /// <summary>
        ///　ToolStripMenu の「進む」（戻った先から進む場合は、進む先にアイテムがあれば移動する）が、クリックされた時
        /// </summary>
        private void Click_NaviForward_toolStripMenuItem(object sender, EventArgs e)
        {
            Set_Selected_TreeNodeWithInfoHistory_Control(NowSelected_TreeNodeWithInfoHistory_ListNo + 1, true);
        }
        /// <summary>
        ///　ToolStripMenu の「戻る」（戻る先にアイテムがあれば移動する）が、クリックされた時
        /// </summary>
        private void Click_NaviBack_toolStripMenuItem(object sender, EventArgs e)
        {
            Set_Selected_TreeNodeWithInfoHistory_Control(NowSelected_TreeNodeWithInfoHistory_ListNo - 1, true);
        }

        //表示更新（一つ上の階層のフォルダを表示）ボタン
        private void Click_GotoParent_toolStripButton(object sender, EventArgs e)
        {
            // Changing SelectedNode raises AfterSelect, which loads the parent folder and records
            // it in history; the button is enabled only for non-root Dir nodes, so a parent
            // exists.
            treeView_Folder.SelectedNode = treeView_Folder.SelectedNode.Parent;
        }

        //表示更新（一つ上の階層のフォルダを表示）メニュー
        private void Click_GotoParent_toolStripMenuItem(object sender, EventArgs e)
        {
            treeView_Folder.SelectedNode = treeView_Folder.SelectedNode.Parent;
        }



    }
}
