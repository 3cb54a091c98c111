/*
 * Builds timestamped log lines, sends each one to the trace listeners, and appends it to a log
 * file in the directory given by Form1.CheckOs.InitSaveDir. The constructor builds the file path
 * and sets FileOut. The first constructor run in the process that reaches the delete step removes
 * any old file; a static flag shared by all instances stops later ones from clearing it. After
 * that, every instance appends to the same file. LogStringOut serializes those appends through a
 * static lock object.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace RensaVio
{
    /// <summary>
    /// 汎用出力（トレース汎用出力クラス）
    /// </summary>
    public class Class_LogOut 
    {
        /// <summary>
        /// 既に出力準備処理が実行されているか判定するフラグ（クラス間で共有有り）
        /// </summary>
        private static int FlagLogFlDelete = 0;

        /// <summary>
        /// 出力ログファイル名　Class_LogOutクラスを使用する場合、アプリ起動形態に合わせてpublicで変更しておくこと。
        /// </summary>
        public static string LogFlName = "rensaVio_log.txt";
         
        /// <summary>
        /// 出力定義(ファイル出力する場合Trueとすること。Falseの場合は出力しない。）
        /// </summary>
        public bool FileOut = false;

        /// <summary>
        /// 出力ログファイルパス
        /// </summary>
        private string LogPath;

        private static System.Diagnostics.DefaultTraceListener dtl = (DefaultTraceListener)Debug.Listeners["Default"];

        /// <summary>
        /// コンストラクタ　ログ出力準備処理
        /// </summary>
        public Class_LogOut()
        {
            // Any failure here is shown in a message box and the object is still created. If the
            // failure comes before FileOut is set, LogStringOut only writes to trace.
            try
            {
                /// ログファイル出力先
                LogPath = Form1.CheckOs.InitSaveDir + "\\" + LogFlName;
                /// 出力ログファイルのオープン処理
                System.IO.FileInfo fiLog = new System.IO.FileInfo(LogPath);
                //ファイル出力の場合はTrueとすること！！ No.421対応
                FileOut = true;                
                // The flag is set only after a successful delete check, so a throwing Delete
                // leaves it at 0 and the next instance tries again.
                if (FlagLogFlDelete == 0)
                {
                   /// ファイルが存在した場合、一旦削除して新規ファイルを作成する
                   if(fiLog.Exists)
                   {        
                         fiLog.Delete();
                   }
                   FlagLogFlDelete = 1;//一度でも削除を実行していればTrue
                }
            }
            catch (Exception ex)
            {
                //ここで例外が出た場合、ログ出力できないのでメッセージ表示
                System.Windows.Forms.MessageBox.Show("Log出力準備処理内で失敗しました "  + "ExceptMsg:" + ex.ToString(), "Log出力準備処理",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);                
            }
        }
        /// <summary>
        /// Log文字列をトレースウインドウへ出力する。
        /// 　コンソール(F5)実行時は該当のトレースウインドウへ出力する
        /// </summary>
        /// <param name="Name">出力したい起動元クラス名</param>
        /// <param name="LogString">出力したい文字列</param>
        private static object LogStringOutsyncObject = new object();

        public void LogStringOut(string Name, string LogString)
        {        
            // The timestamp uses the current culture's default date and time format.
            string now = DateTime.Now.ToString() ;

            // 日付時刻、コンパイルバージョン、起動元名称、出力メッセージの順で出力する。
            string Msg = now + " [Ver" + Class_InitData.nowVersion + "] " + Name + ":" + LogString;
            // Trace output happens whether or not FileOut is set.
            System.Diagnostics.Trace.WriteLine(Msg);
            if (FileOut) {
              /// 排他制御
              bool acquiredLock = false;
              try {
                // The ref flag lets the finally block release the lock only if it was actually
                // taken.
                System.Threading.Monitor.Enter(LogStringOutsyncObject, ref acquiredLock);
                /// ファイル追記モードでオープン、指定文字列を出力してファイルを閉じる
                System.IO.StreamWriter sw = new System.IO.StreamWriter(@LogPath, true);
                // The file is opened, written and closed on each call, so no handle is held
                // between calls.
                sw.WriteLine(Msg);
                sw.Flush();
                sw.Close();
              }
              finally {
                if (acquiredLock) System.Threading.Monitor.Exit(LogStringOutsyncObject);
              }
            }
        }
        /// <summary>
        /// Log出力ファイル作成のメッセージを表示する。
        /// </summary>
        public void ShowMessage()
        {
            // Shows the path computed in the constructor.
            System.Windows.Forms.MessageBox.Show("ログデータを作成します。" + "作成ファイル名：" + LogPath, "Log出力準備処理", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
        }
    }      
}
