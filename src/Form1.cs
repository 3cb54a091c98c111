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


        /// <summary>GetApliIcon の GetIconType に渡すアイコンの種類</summary>
        public class WinAPIclass
        {
            /// <summary>
            /// The explicit values 0, 1 and 2 fix each member's integer form, so casting
            /// IconSize.Small to int gives 1 even if the members are reordered.
            /// </summary>
            public enum IconSize { Big = 0, Small = 1, SmallSelect = 2 }
        }

        //[画面初期化関連]
        /*--外部クラスのインスタンス--*/
        //Classインスタンス作成(コチラで作ることで、他のクラスでも使える)
        private static Class_InfoPanel_Manager MainInfoPanelManager;//情報バネールの表示制御用クラスのインスタンス
        /// <summary>
        /// Like the other static fields here, this starts as null and holds one object shared by
        /// every Form1 instance, so using a member through it before it is assigned throws
        /// NullReferenceException.
        /// </summary>
        public static Class_CheckOs CheckOs;//OSチェック用クラスのインスタンス

        public static Class_LogOut LogOut;

        public static Class_CategoryManager CategoryManager;//カテゴリー登録管理クラスのインスタンス

        public static Class_SetInitData InitData;//起動時の初期化用クラスのインスタンス
        public static Class_SetNetInitData NetInitData;//起動時の初期化用クラスのインスタンス(ネット上)
        public static Class_AddressAnalyze AddressAnalyze;//アドレス解析クラスのインスタンス

        public static Class_JpgInfoFileManager JpgInfoFileManager;//Jpginfo.xml管理クラスのインスタンス

        /// <summary>
        /// Unlike the static managers around it, this is an instance field, so each Form1 object
        /// has its own browser manager.
        /// </summary>
        public Class_BrowserManger MainBrowser;//ブラウザー制御用クラスのインスタンスをクラスインスタンス作成
        public static Class_GetFileStreamOfInetData GetFileStreamOfInetData;//ネット上からのデータ取得用クラスのインスタンス

        Form_WaitDialog Form_WaitDialog;//待ち時間表示フォームクラスのインスタンス化

        int NormalWindowWidth;//ウインドの非最大化時のウインド横幅をクラスレベルで宣言
        int NormalWindowHeight;//ウインドの非最大化時のウインド高さをクラスレベルで宣言

        //▼リストビューの項目のソート状態を保持するクラスを作成
        //▼起動時のソート状態の設定
        //クラスでどのソート状態なのかを保持しながら、リストビューの項目のソート状態を切り替える
        public static Class_FileManager.EnumSortType nowListSortType;//リストビューのソートの状態を示すタイプ
        public static Class_FileManager.EnumSortType SelectTimeListSortType;//リストビューのソートの状態を示すタイプ
        int initSortMenuItem_Count = 0;//リストビューのソートメニュー群の初期化格納値
        int initSort_toolStripMenuItem_DropDownItems_Count = 0;//リストビューのソートメニュー群の初期化格納値

        /// <summary>
        /// Fully qualified because System.Threading, also imported, has its own Timer, so a bare
        /// Timer would be ambiguous; this timer raises Tick on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer ListView_SelectedIndexChanged_Timer;
        private System.Windows.Forms.Timer ValueChanged_GroupSubLevel_ToolStripNumericUpDown_Timer;
        int args_AddCategorysStart;//引数での起動で出現する「参照カテゴリー一覧追加処理中」文字列作成の起動指定用

        string[] args;//提起時引数格納用配列

        //分割コンテナへの操作によってコントロールを変更する
        #region "ウインド分割状態の保持"
        private FormSplitStatus NowFormSplitStatus;
        /// <summary>
        /// Being static, this selected item is shared by every Form1 instance and is null until
        /// assigned.
        /// </summary>
        public static Class_ListViewItemWithInfo SelectedItem_pictureBox_TargetListViewItem;
        #endregion

        private static Class_InfoIEcontrol InfoIE;
        public static Form1.struct_CmdLineOption CmdLineOption;

        private Class_ToolStripNumericUpDown GroupSubLevel_ToolStripNumericUpDown;
        public static Class_WindowsAPI WinApi;

        private class_TreeNodeWithInfo treeView_Folder_RightMouseSelectedNode;

		/// <summary>
		/// Code running on this thread must not change controls directly and has to go through
		/// Invoke or BeginInvoke to update a ListView.
		/// </summary>
		public Thread ThumbnailAddThread;
		private ListView threadTargetListView;

    }
}
