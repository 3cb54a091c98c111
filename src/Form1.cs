using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Xml.XPath;
using System.DirectoryServices;

namespace RensaVio
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// These control fields are created and laid out by the designer part of the form; renaming
        /// one means updating every handler and initializer that refers to it.
        /// </summary>
        public System.Windows.Forms.TreeView treeView_Folder;
        private System.Windows.Forms.ListView listView_Folders;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_DispFile;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_listViewFolders;
        private System.Windows.Forms.ToolStripMenuItem property_ToolStripMenuItem;
        private System.Windows.Forms.Panel panel_Form1_BrowserArea;
        private System.Windows.Forms.SplitContainer MainSplitContainer;
        private System.Windows.Forms.SplitContainer ImageMapSplitContainer;
        private System.Windows.Forms.SplitContainer TreeListSplitContainer;
        private System.Windows.Forms.MenuStrip menuStrip1;
        public System.Windows.Forms.PictureBox SelectedItem_pictureBox;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_File;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_openFile;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_openFolder;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_treeViewFolders;
        private System.Windows.Forms.ToolStripMenuItem Clear_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ClearMenu_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton listView_Folders_toolStripDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem largeIconToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem smallIconToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem detailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ThumbnailToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton openFile_toolStripDropDownButton;
        private System.Windows.Forms.ToolStripButton openFolder_toolStripDropDownButton;
        private System.Windows.Forms.ToolStripButton Clear_toolStripDropDownButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem VToolStripMenuItem_View;
        private System.Windows.Forms.ToolStripMenuItem LargeIcon_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SmallIcon_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem List_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Deatils_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Thumbnail_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton Help_toolStripButton;
        private System.Windows.Forms.ToolStripMenuItem Help_HToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Tool_TToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpPage_HToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem About_AToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Config_CToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 終了XToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton PictureRotateL_toolStripButton;
        private System.Windows.Forms.ToolStripButton PictureRotateR_toolStripButton;
        private System.Windows.Forms.ToolStripMenuItem PictureRotateL_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PictureRotateR_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton PictureEnlarge_toolStripButton;
        private System.Windows.Forms.ToolStripMenuItem PictureEnlarge_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton SlideShow_toolStripButton;
        private System.Windows.Forms.ToolStripMenuItem SlideShow_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton Config_toolStripButton;
        private System.Windows.Forms.ToolStripButton Print_toolStripButton;
        private System.Windows.Forms.ToolStripMenuItem Print_toolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton Refresh_toolStripButton;
        private System.Windows.Forms.ToolStripMenuItem Refresh_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExcuteExplorer_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExcuteAplication_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExcutExplorer_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExcuteAplication_ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripDropDownButton ExcuteAplication_toolStripDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem ExcuteApliMenu_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton Explorer_toolStripButton;
        private System.Windows.Forms.ToolStripMenuItem ExplorerMenu_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton EditTakeData_toolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem Edit_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EditTakeData_ToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip_Guide;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem SortMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem OrderDescending_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem OrderAscending_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem View_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Sort_toolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem SortAscending_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SortDescending_toolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem LargeIcon_ContextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SmallIcon_ContextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem List_ContexttoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Detail_ContextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Thumbnail_ContextToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem AreaArrange_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MainAreaArrange_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ImageMapAreaArrange_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TreeListAreaArrange_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripDropDownButton AreaArrange_toolStripDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem MainAreaArrange_ButtonToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ImageMapAreaArrange_ButtonToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem TreeListAreaArrange_ButtonToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Search_toolStripMenuItem;
        private System.Windows.Forms.ToolStripButton Search_toolStripButton;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_TreeViewCategorySearch;
        private System.Windows.Forms.ToolStripMenuItem ReSearch_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearCategorySearch_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ReSearch_toolStripMenu;
        private System.Windows.Forms.ToolStripMenuItem AllSelect_toolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripMenuItem AllSelect_toolStripMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_underPasteMenu;
        private System.Windows.Forms.ToolStripMenuItem Rename_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DeleteFile_toolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_pictureBox;
        private System.Windows.Forms.ToolStripMenuItem BmpCopy_on_picture_box_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_underSortMenu;
        private System.Windows.Forms.ToolStripMenuItem ClipBoardCopy_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ClipBoardCut_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ClipBoardPaste_toolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_ListView;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_TreeViewCategoryInetHp;
        private System.Windows.Forms.ToolStripMenuItem clearCategoryInetHp_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ReRead_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExplorerCategoryInet_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton OpenInetHp_toolStripButton;
        private System.Windows.Forms.ToolStripMenuItem OpenInetHp_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FolderCreate_toolStripMenuItem;
        private System.Windows.Forms.ToolStripButton SetFavoriteKml_toolStripButton;
        private System.Windows.Forms.ToolStripMenuItem SetFavoriteKml_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Export;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private System.Windows.Forms.ToolStripMenuItem ChangeTakeDateTime_toolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
        private System.Windows.Forms.Panel InfoPanel;
        private System.Windows.Forms.LinkLabel linkLabel_info;
        private System.Windows.Forms.ToolStripMenuItem Knowledge_HtoolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
        private System.Windows.Forms.ToolStripMenuItem Property_on_picture_box_toolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator25;
        private System.Windows.Forms.ToolStripMenuItem ExExplorer_OnPictureBox_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExcuteApliMenu_OnPictureBox_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TemplatePrint_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Classify_ToolStripMenuItem;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator26;
        private System.Windows.Forms.ToolStripMenuItem EditTakeData_ListViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ChangeTakeLatLng_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Open_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PictureEnlarge_OnPictureBox_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSplitButton History_toolStripSplitButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator27;
        private System.Windows.Forms.ToolStripButton NaviBack_toolStripButton;
        private System.Windows.Forms.ToolStripButton NaviForward_toolStripButton;
        private System.Windows.Forms.ToolStripMenuItem Move_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NaviBack_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NaviForward_toolStripMenuItem;
        private System.Windows.Forms.ToolStripButton GotoParent_toolStripButton;
        private System.Windows.Forms.ToolStripMenuItem GotoParent_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ClipBoardPasteShortCut_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CreateShortCut_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SearchResultSave_toolStripMenu;
        private System.DirectoryServices.DirectorySearcher directorySearcher1;
        private System.Windows.Forms.ToolStripMenuItem SearchResultSave_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_InPutLicenseKey;


        //[画面初期化関連]
        /*--外部クラスのインスタンス--*/
        //Classインスタンス作成(コチラで作ることで、他のクラスでも使える)
        private static Class_InfoPanel_Manager MainInfoPanelManager;//情報バネールの表示制御用クラスのインスタンス
        /// <summary>
        /// The static service instances below are reachable from any class through Form1, so they
        /// are null until startup assigns them, and any use before then throws.
        /// </summary>
        public static Class_CheckOs CheckOs;//OSチェック用クラスのインスタンス

        public static Class_LogOut LogOut;

        public static Class_CategoryManager CategoryManager;//カテゴリー登録管理クラスのインスタンス

        public static Class_SetInitData InitData;//起動時の初期化用クラスのインスタンス
        public static Class_SetNetInitData NetInitData;//起動時の初期化用クラスのインスタンス(ネット上)
        public static Class_AddressAnalyze AddressAnalyze;//アドレス解析クラスのインスタンス

        public static Class_JpgInfoFileManager JpgInfoFileManager;//Jpginfo.xml管理クラスのインスタンス

        /// <summary>
        /// Unlike the static instances around it, this browser manager belongs to one form instance
        /// and is reached through that form.
        /// </summary>
        public Class_BrowserManger MainBrowser;//ブラウザー制御用クラスのインスタンスをクラスインスタンス作成
        public static Class_GetFileStreamOfInetData GetFileStreamOfInetData;//ネット上からのデータ取得用クラスのインスタンス

        /// <summary>
        /// This wait dialog is kept per form, so a new dialog must be assigned before each use if
        /// the previous one was closed and disposed.
        /// </summary>
        Form_WaitDialog Form_WaitDialog;//待ち時間表示フォームクラスのインスタンス化

        /// <summary>
        /// These two sizes are kept separately because the form's own size while maximized is the
        /// screen size, not the size to restore to.
        /// </summary>
        int NormalWindowWidth;//ウインドの非最大化時のウインド横幅をクラスレベルで宣言
        int NormalWindowHeight;//ウインドの非最大化時のウインド高さをクラスレベルで宣言

        //▼リストビューの項目のソート状態を保持するクラスを作成
        //▼起動時のソート状態の設定
        //クラスでどのソート状態なのかを保持しながら、リストビューの項目のソート状態を切り替える
        public static Class_FileManager.EnumSortType nowListSortType;//リストビューのソートの状態を示すタイプ
        /// <summary>
        /// This is a second sort state beside nowListSortType, so code that changes the sort must
        /// keep both in step wherever it relies on them.
        /// </summary>
        public static Class_FileManager.EnumSortType SelectTimeListSortType;//リストビューのソートの状態を示すタイプ
        /// <summary>
        /// Both counters start at zero and are meant to record how many sort menu items existed
        /// before any were added, so that added items can be told apart from the fixed ones.
        /// </summary>
        int initSortMenuItem_Count = 0;//リストビューのソートメニュー群の初期化格納値
        int initSort_toolStripMenuItem_DropDownItems_Count = 0;//リストビューのソートメニュー群の初期化格納値

        /// <summary>
        /// These timers are separate from timer1 so that each can be started and stopped on its own
        /// without affecting the others.
        /// </summary>
        private System.Windows.Forms.Timer ListView_SelectedIndexChanged_Timer;
        private System.Windows.Forms.Timer ValueChanged_GroupSubLevel_ToolStripNumericUpDown_Timer;
        /// <summary>
        /// This is an int, so it is zero until set; startup code checks it to decide whether to
        /// show the text shown while the category list is being added.
        /// </summary>
        int args_AddCategorysStart;//引数での起動で出現する「参照カテゴリー一覧追加処理中」文字列作成の起動指定用

        /// <summary>
        /// This keeps the startup arguments for later steps; it is null if they are never stored,
        /// so code reading it must check for null.
        /// </summary>
        string[] args;//提起時引数格納用配列

        //分割コンテナへの操作によってコントロールを変更する
        #region "ウインド分割状態の保持"
        private FormSplitStatus NowFormSplitStatus;
        /// <summary>
        /// This is static, so it is shared by every Form1 instance and by other classes; it stays
        /// set after the preview changes unless code clears it.
        /// </summary>
        public static Class_ListViewItemWithInfo SelectedItem_pictureBox_TargetListViewItem;
        #endregion

        private static Class_InfoIEcontrol InfoIE;
        /// <summary>
        /// This is a struct, so it always holds a value and is never null; its fields start at
        /// their defaults until parsed, and copies of it do not share changes.
        /// </summary>
        public static Form1.struct_CmdLineOption CmdLineOption;

        private Class_ToolStripNumericUpDown GroupSubLevel_ToolStripNumericUpDown;
        public static Class_WindowsAPI WinApi;

        /// <summary>
        /// This remembers the node that was right-clicked, which can differ from the tree's
        /// selected node, so context menu actions should act on this field rather than on
        /// SelectedNode.
        /// </summary>
        private class_TreeNodeWithInfo treeView_Folder_RightMouseSelectedNode;

		/// <summary>
		/// This field is public, so other code may start or inspect the thread; anything it touches
		/// on the form must be marshalled back to the UI thread, because Windows Forms controls may
		/// only be changed from the thread that created them.
		/// </summary>
		public Thread ThumbnailAddThread;
		/// <summary>
		/// This holds the list view the thumbnail thread works on; it should not be reassigned
		/// while that thread is running, or the thread and the UI may end up working on different
		/// lists.
		/// </summary>
		private ListView threadTargetListView;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer only creates the components container when the form holds non-visual
            // components such as the timers or the tooltip, so it can be null here and must be
            // checked before disposing it.
            if (disposing && (components != null))
            {
                // Disposing the container also disposes every component registered in it, so those
                // components must not be used after this point.
                components.Dispose();
            }
            // The base call has to run on both paths, including when disposing is false during
            // finalization, so that the form's window handle and controls are released.
            base.Dispose(disposing);
        }
    }
}
