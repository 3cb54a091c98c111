/*
 * Downloads the program's run-time settings as XML and prepares them for use. The constructor
 * calls ReadNetDt, which requests Form1.InitData.Dt.InitUrl with license and version parameters,
 * retries until the configured timeout and deserializes the reply into NetDt; if that fails the
 * process exits. It then tidies each JumpUrlRegExs entry, so Form1.InitData must already be loaded
 * when this class is built.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Net;
using Microsoft.VisualBasic;
using System.IO;


namespace RensaVio
{
  public class Class_SetNetInitData
  {
    public Class_NetInitData NetDt;

    public Class_SetNetInitData()
    {
      //ネットから
      NetDt = new Class_NetInitData();
      if (!ReadNetDt()) {
        MessageBox.Show("インターネットネットからの実行データ読み込みに失敗しました。ネットワークを確認してください。" +
            "\r\nプログラムを終了します。", "ネットワークチェック", MessageBoxButtons.OK, MessageBoxIcon.Error);
        Form1.LogOut.LogStringOut(this.ToString(), "インターネットネットからの実行データ読み込みに失敗しました。初期値データ読み込み失敗");
        Form1.LogOut.LogStringOut(this.ToString(), "強制終了します。");
        // Exit code 1 ends the whole process here, so no caller ever works with a NetDt that
        // failed to load.
        Environment.Exit(1);
      }

      //----------------------共通--------------------
      // ジャンプURLの改行部分削除
      Regex regExFirst = new Regex(@"^[\n\r\t 　]+",
                        RegexOptions.IgnoreCase | RegexOptions.Multiline);
      // With Multiline, ^ and $ also match at line breaks inside an entry, so blanks, tabs,
      // full-width spaces and line breaks are stripped at the start and end of lines within it,
      // not only at the ends of the whole string.
      Regex regExEnd = new Regex(@"[\n\r\t 　]+$",
                        RegexOptions.IgnoreCase | RegexOptions.Multiline);
      for (int vi = 0; vi < NetDt.JumpUrlRegExs.Length; vi++) {
        NetDt.JumpUrlRegExs[vi] = regExFirst.Replace(NetDt.JumpUrlRegExs[vi], "");
        NetDt.JumpUrlRegExs[vi] = regExEnd.Replace(NetDt.JumpUrlRegExs[vi], "");
        //URL置き換え
        NetDt.JumpUrlRegExs[vi] = NetDt.JumpUrlRegExs[vi].Replace("@(MapUrl)", Form1.InitData.Dt.MapUrl);
      }

    }
    //=============================================================================
    //      ・ネットからの初期データ読み込みシリアル化
    private bool ReadNetDt()
    {
      bool fBack = true;
      try {
        //xmlシリアル化準備
        XmlSerializer serializer = new XmlSerializer(typeof(Class_NetInitData));
        // 初期データを取得するクライアントを作成
        WebClient wc = new WebClient();
        //  タイムアウト時間までは取得をリトライする
        DateTime timeoutDt = DateTime.Now.AddSeconds(Form1.InitData.Dt.NavigateTimeOutSec);
        //指定したインターネットリソースに格納されている汎用ストリームを返します。つまり、Webページを取得します。
        string searchUrl = Form1.InitData.Dt.InitUrl;
        searchUrl = searchUrl + "?k=" + Form1.LicenseUrlString;
        searchUrl = searchUrl + "&v=" + Form1.InitData.Dt.Version;
        Stream inStream;
        // A failed OpenRead is retried every 200 ms until NavigateTimeOutSec has passed, then
        // rethrown to the outer catch; with a 10-second timeout that is at most about 50 attempts.
        // Errors while parsing the reply are not retried.
        while (true) {
          try {
            inStream = wc.OpenRead(searchUrl);
          } catch {
            if (timeoutDt.CompareTo(DateTime.Now) > 0) {
              Class_BrowserManger.DoPause(200);
              continue;
            } else {
              throw;
            }
          }
          XmlReaderSettings settings = new XmlReaderSettings();
          // DTDs are ignored and no resolver is set, so the reply cannot pull in external entities
          // or files.
          settings.DtdProcessing = DtdProcessing.Ignore;
          settings.XmlResolver = null;
          using (XmlReader reader = XmlReader.Create(inStream, settings)) {
            NetDt = (Class_NetInitData)serializer.Deserialize(reader);
          }
          inStream.Close();
          break;
        }
      } catch (Exception ex) {
        fBack = false;
        Form1.LogOut.LogStringOut("Class_SetNetInitData", Form1.InitData.Dt.InitUrl + "のネットからの読み込み失敗 ExceptMsg:" + ex.ToString());
      }

      return fBack;
    }
    //==============
    /// <summary>
    /// Class_NetInitData をシリアライズ化した際の構造を知るための処理。
    /// xmlファイル「netInit.xml」へ現在のデータをシリアル化して書き込む。
    /// </summary>
    public void WriteDt()
    {
      // xmlシリアル化準備
      string outputFileName = "netInit.xml";
      // The message box blocks until dismissed; FileMode.Create then overwrites netInit.xml in the
      // working directory.
      MessageBox.Show("Class_NetInitData をシリアライズ化した際の構造をしるための、テスト書き込み。利用がすんだらコメント化　書き込みファイル" + outputFileName);
      XmlSerializer serializer = new XmlSerializer(typeof(Class_NetInitData));
      FileStream fs = new System.IO.FileStream(outputFileName, System.IO.FileMode.Create);
      serializer.Serialize(fs, this.NetDt);
      fs.Close();
    }
  }




}
