/*
 * Drives one info panel in the mode set by InfoStructData.DspInfoType. In LinkText mode it fetches
 * XML from the configured URLs and rotates the entries through the panel's LinkLabels as clickable
 * text. In Browser mode it navigates an embedded browser to those URLs. The constructor only
 * stores settings, and ReadyInfoPanel must run next to wire the labels or create the browser.
 * Refresh stays idle until TargrtInfoPanelUsed and SendPostData.Setted are both true. After that
 * it runs a fetch phase timed by RefreshIntervalSec and a rotation phase timed by
 * LinkTextIntervalSec.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.Text;
using System.Net;
using System.Web;
using System.Diagnostics;
using SHDocVw;


//Postされる情報を管理し、情報パネルにどの情報を出すのかを処理する
//リンクラベルと、ブラウザを扱う
namespace RensaVio
{
    public class Class_InfoPanel_Manager
    {
        //情報パネルの情報
        private InfoPanelData TargetInfoPanelData;

        //情報パネル
        private Panel TargetInfoPanel;
        //情報番号
        private int InfoNo;
        //表示部番号
        private int DispLinkTextNo;
        //情報ブラウザ
        private Class_BrowserManger InfoBrowser;

        //メッセージ更新時刻
        private DateTime RefreshedTime;

        //ハイパーリンクの切換時刻
        private DateTime ChangedTimeLinkText;

        /// <summary>
        /// True until the first pass, and it forces both phases regardless of elapsed time. Browser
        /// mode clears it in the fetch phase; LinkText mode clears it in the rotation phase.
        /// </summary>
        private Boolean yetFirstRefresh;

        //ハイパーリンク関連の情報
        private List<LinkInfoData> LinkInfoDataList = new List<LinkInfoData>();
        //ハイパーリンク表示形式
        private LinkTextStruct LinkTextStructData = new LinkTextStruct(10);

        //情報パネルで使われているか
        public Boolean TargrtInfoPanelUsed;

        //通信データ
        public PostData SendPostData = new PostData(class_JpgInfo.IdoKeido2Value(Form1.InitData.Dt.initIdoKeido));

        //情報HTMLを呼ぶ時のタイプ列挙
        public enum CallType : int
        {
            /// <summary>
            /// GET requests the URL plainly; POST sends the form body built by GetPostString.
            /// </summary>
            GET, POST
        }
        //Postで送信するデータ
        public struct PostData
        {
            /// <summary>
            /// Refresh returns at once while this is false, so callers must fill the fields and
            /// then set it.
            /// </summary>
            public Boolean Setted;
            public String Printer;
            public String CameraMaker;
            public Double Lat;
            public Double Lng;
            public String Adderss;

            /// <summary>
            /// Lat and Lng both start at the same given value, and Setted starts false.
            /// </summary>
            public PostData(Double inLatLng)
            {
                Setted = false;
                Printer = "";
                CameraMaker = "";
                Lat = inLatLng;
                Lng = inLatLng;
                Adderss = "";
            }
        }

        //情報パネルデータ
        //呼出方法と、HTMLアドレス
        public struct InfoData
        {
            public CallType InfoCallType;
            public String Url;
            public InfoData(CallType inInfoCallType, String inUrl)
            {
                InfoCallType = inInfoCallType;
                Url = inUrl;
            }
        }

        //情報表示タイプ列挙
        public enum InfoType : int
        {
            None, LinkText, Browser
        }

        //情報構造データ
        //情報表示タイプと、情報取得間隔、パネルの高さ           
        public struct InfoStruct
        {
            public InfoType DspInfoType;
            /// <summary>
            /// Minimum seconds between fetches in Refresh, bypassed on the first pass or when
            /// ForceRefresh is true.
            /// </summary>
            public int RefreshIntervalSec;
            /// <summary>
            /// Returned by GetInfoPanelHeight unless the display type is None.
            /// </summary>
            public int PanelHeight;
        }

        //情報パネルデータ
        public struct InfoPanelData
        {
            public InfoStruct InfoStructData;
            public InfoData[] InfoDataArray;
        }

        //リンクラベルの情報
        //呼出方法と、HTMLアドレス、情報の文字列
        public struct LinkInfoData
        {
            public CallType InfoCallType;
            public String Url;
            public String InfoString;

            /// <summary>
            /// Url and InfoString start empty; the XML reader drops any entry that lacks either
            /// element.
            /// </summary>
            public LinkInfoData(CallType inCallType)
            {
                InfoCallType = inCallType;
                Url = "";
                InfoString = "";
            }
        }

        //リンクラベルの構造
        //文字のフォント規数とリンクプレビュー時の色、文字の色、文字列的始まりと区切りと終わり、１回で表示する回数、切換間隔
        public struct LinkTextStruct
        {
            public String LinkTextHead;
            public String LinkTextSeparator;
            public String LinkTextTail;
            public float LinkTextFontSize;
            public Color LinkTextLinkColor;
            public Color LinkTextColor;
            /// <summary>
            /// Number of entries joined into each label per rotation; if it exceeds the list size,
            /// entries repeat.
            /// </summary>
            public int LinkTextNo;
            public int LinkTextIntervalSec;
            public LinkTextStruct(float inFontSize)
            {
                LinkTextHead ="";
                LinkTextSeparator = "";
                LinkTextTail ="";
                LinkTextFontSize =inFontSize;
                LinkTextLinkColor = ColorTranslator.FromHtml("black");
                LinkTextColor = ColorTranslator.FromHtml("black");
                LinkTextNo = 1;
                // With this default the rotation runs on the first pass and then practically
                // never, unless the fetched XML supplies LinkTextIntervalSec.
                LinkTextIntervalSec = 100000000;//簡易的な実装
            }
        }


        //コンストラクタ
        public Class_InfoPanel_Manager(Panel inTargrtInfoPanel, InfoPanelData inInfoPanelData)
        {
            //情報パネルで使われているか
            TargrtInfoPanelUsed = false;

            //情報パネル情報設定
            TargetInfoPanel = inTargrtInfoPanel;
            // The fetch phase indexes InfoDataArray, so with no entries it throws and Refresh only
            // logs the error.
            TargetInfoPanelData = inInfoPanelData;

            //時刻初期化
            RefreshedTime = new DateTime(1900, 1, 1);
            ChangedTimeLinkText = new DateTime(1900, 1, 1);

            // Starts at -1 so that the first increment in Refresh selects entry 0.
            InfoNo = -1;

            yetFirstRefresh = true;

        }

        //情報パネル初期化
        public void ReadyInfoPanel()
        {
            switch (TargetInfoPanelData.InfoStructData.DspInfoType)
            {
                case InfoType.LinkText:
                    //リンクラベルの場合はイベントハンドラ追加
                    foreach (Control TargetControls in TargetInfoPanel.Controls)
                    {
                        // Only LinkLabels that are direct children of the panel are wired; Refresh
                        // later fills the same set.
                        if (TargetControls is LinkLabel)
                        {
                            LinkLabel TargetLinkLabel = (LinkLabel)TargetControls;
                            TargetLinkLabel.Text = "";
                            TargetLinkLabel.LinkClicked += LinkClicked_linkLabel_info;

                        }
                    }

                    break;

                // Hides every existing child and creates the browser that Refresh navigates. The
                // panel's parent must be a Form, or the cast throws.
                case InfoType.Browser:
                    //ブラウザの場合は各コントロールを非表示
                    foreach (Control TargetControls in TargetInfoPanel.Controls)
                    {
                        TargetControls.Visible = false;
                    }
                    //ブラウザ作成
                    InfoBrowser = new Class_BrowserManger(TargetInfoPanel,Class_BrowserManger.enum_Target.Info,(Form)TargetInfoPanel.Parent);

                    break;

                default: break;

            }

        }

        //情報パネルリフレッシュ処理
        public void Refresh(Boolean ForceRefresh)
        {
            // Read once so that both timing checks and both stored timestamps use the same
            // instant.
            DateTime NowTime = DateTime.Now;
            //情報パネルが使われていないなら何もしない
            if (TargrtInfoPanelUsed == false)
            {
                return;
            }


            //POST情報が設定されていないなら何もしない
            if (SendPostData.Setted == false)
            {
                return;
            }

            //文字列情報取得
            int SaTime = (int)(NowTime - RefreshedTime).TotalSeconds;
            // Example: with RefreshIntervalSec 60 and the last fetch 45 seconds ago, nothing is
            // fetched unless this is the first pass or ForceRefresh is true.
            if (SaTime >= TargetInfoPanelData.InfoStructData.RefreshIntervalSec || yetFirstRefresh || ForceRefresh)
            {
                // Stamped before the request, so a failed fetch still waits a full interval before
                // the next try.
                RefreshedTime = NowTime;

                // Any exception in the fetch is logged here, whether it comes from the network,
                // XML, number parsing or indexing, and the rotation phase below still runs.
                try
                {
                    switch (TargetInfoPanelData.InfoStructData.DspInfoType)
                    {

                        case InfoType.LinkText://リンクラベルの場合

                            //表示する番号をインクリメント
                            InfoNo++;
                            // URLs are fetched in turn: with three entries, InfoNo goes 0, 1, 2,
                            // 0.
                            if (InfoNo >= TargetInfoPanelData.InfoDataArray.Length)
                            {
                                InfoNo = 0;
                            }

                            //呼び出し
                            using (WebClient webclient = new WebClient())
                            {
                                // UTF-8 both decodes the reply and url-encodes the form body.
                                Encoding enc1 = Encoding.GetEncoding("utf-8");
                                webclient.Encoding = enc1;

                                // Built even for GET, since it also goes into the log line below.
                                String PostDataString = GetPostString(enc1, SendPostData);

                                String UrlStr = TargetInfoPanelData.InfoDataArray[InfoNo].Url + "?v=" + Form1.InitData.Dt.Version;

                                String CallRetString = "";
                                if (TargetInfoPanelData.InfoDataArray[InfoNo].InfoCallType == CallType.POST)
                                {
                                    //POSTする
                                    webclient.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                                    // POST sends the form body under the url-encoded form content
                                    // type.
                                    CallRetString = webclient.UploadString(UrlStr, PostDataString);

                                }
                                else if (TargetInfoPanelData.InfoDataArray[InfoNo].InfoCallType == CallType.GET)
                                {
                                    //GETする
                                    CallRetString = webclient.DownloadString(UrlStr);
                                }



                                //呼び出したXML読込
                                XmlDocument xd = new XmlDocument();
                                // With no resolver, LoadXml doesn't fetch external DTDs or
                                // entities that the reply refers to.
                                xd.XmlResolver = null;

                                Form1.LogOut.LogStringOut(this.ToString(), "情報パネル:" + TargetInfoPanel.ToString() + "での取得 URL:" + UrlStr + "  PostDataString:" + PostDataString + "XMLデータ：" + CallRetString);

                                try
                                {
                                    // A parse failure is only logged, and nothing below changes
                                    // unless an InfoPanelData root element is found.
                                    xd.LoadXml(CallRetString);
                                }
                                catch (Exception e)
                                {
                                    Form1.LogOut.LogStringOut(this.ToString(), "情報パネル:" + TargetInfoPanel.ToString() + "でのXMLデータ解析で失敗 ExceptMsg:" + e.ToString());
                                }


                                //読込データから必要な情報抽出
                                XmlNode RootNode = xd.SelectSingleNode("InfoPanelData");
                                // Expected shape: InfoPanelData holding LinkTextStruct with
                                // optional style elements, and LinkInfoDataArray with LinkInfoData
                                // items. Each absent style element keeps its current value.
                                if (RootNode != null)
                                {
                                    XmlNode LinkTextStructNode = RootNode.SelectSingleNode("LinkTextStruct");
                                    if (LinkTextStructNode != null)
                                    {
                                        XmlNode LinkTextFontSizeNode = LinkTextStructNode.SelectSingleNode("LinkTextFontSize");
                                        if (LinkTextFontSizeNode != null)
                                        {
                                            // Only whole numbers parse. A value like "10.5" throws
                                            // into the outer catch, leaving earlier settings
                                            // already changed and the entries untouched.
                                            LinkTextStructData.LinkTextFontSize = int.Parse(LinkTextFontSizeNode.InnerText);
                                        }

                                        XmlNode LinkTextLinkColorNode = LinkTextStructNode.SelectSingleNode("LinkTextLinkColor");
                                        if (LinkTextLinkColorNode != null)
                                        {
                                            // ColorTranslator.FromHtml accepts HTML color names or
                                            // #RRGGBB values.
                                            LinkTextStructData.LinkTextLinkColor = ColorTranslator.FromHtml(LinkTextLinkColorNode.InnerText);
                                        }
                                        XmlNode LinkTextColorNode = LinkTextStructNode.SelectSingleNode("LinkTextColor");
                                        if (LinkTextColorNode != null)
                                        {
                                            LinkTextStructData.LinkTextColor = ColorTranslator.FromHtml(LinkTextColorNode.InnerText);
                                        }
                                        XmlNode LinkTextHeadNode = LinkTextStructNode.SelectSingleNode("LinkTextHead");
                                        if (LinkTextHeadNode != null)
                                        {
                                            LinkTextStructData.LinkTextHead = LinkTextHeadNode.InnerText;
                                        }
                                        XmlNode LinkTextTailNode = LinkTextStructNode.SelectSingleNode("LinkTextTail");
                                        if (LinkTextTailNode != null)
                                        {
                                            LinkTextStructData.LinkTextTail = LinkTextTailNode.InnerText;
                                        }
                                        XmlNode LinkTextSeparatorNode = LinkTextStructNode.SelectSingleNode("LinkTextSeparator");
                                        if (LinkTextSeparatorNode != null)
                                        {
                                            LinkTextStructData.LinkTextSeparator = LinkTextSeparatorNode.InnerText;
                                        }
                                        XmlNode LinkTextNoNode = LinkTextStructNode.SelectSingleNode("LinkTextNo");
                                        if (LinkTextNoNode != null)
                                        {
                                            LinkTextStructData.LinkTextNo = int.Parse(LinkTextNoNode.InnerText);
                                        }
                                        XmlNode LinkTextIntervalSecNode = LinkTextStructNode.SelectSingleNode("LinkTextIntervalSec");
                                        if (LinkTextIntervalSecNode != null)
                                        {
                                            LinkTextStructData.LinkTextIntervalSec = int.Parse(LinkTextIntervalSecNode.InnerText);
                                        }


                                        // Looked up under RootNode but only inside the
                                        // LinkTextStruct check, so the entries are replaced only
                                        // when the reply also has a LinkTextStruct element.
                                        XmlNode LinkInfoDataArrayNode = RootNode.SelectSingleNode("LinkInfoDataArray");
                                        if (LinkInfoDataArrayNode != null)
                                        {
                                            XmlNodeList LinkInfoDataNodeList = LinkInfoDataArrayNode.SelectNodes("LinkInfoData");

                                            // Cleared only when LinkInfoDataArray exists; an empty
                                            // array leaves the labels blank at the next rotation.
                                            LinkInfoDataList.Clear();

                                            for (int i = 0; i < LinkInfoDataNodeList.Count; i++)
                                            {
                                                // GET is the fallback. The InfoCallType text must
                                                // match "GET" or "POST" exactly, case included, and
                                                // any other text keeps GET.
                                                LinkInfoData TargetLinkInfoData = new LinkInfoData(CallType.GET);
                                                XmlNode InfoCallTypeNode = LinkInfoDataNodeList[i].SelectSingleNode("InfoCallType");
                                                if (InfoCallTypeNode != null)
                                                {

                                                    if (CallType.GET.ToString() == InfoCallTypeNode.InnerText)
                                                    {
                                                        TargetLinkInfoData.InfoCallType = CallType.GET;
                                                    }
                                                    else if (CallType.POST.ToString() == InfoCallTypeNode.InnerText)
                                                    {
                                                        TargetLinkInfoData.InfoCallType = CallType.POST;
                                                    }

                                                }
                                                else
                                                {
                                                    // Entries missing InfoCallType, Url or InfoString
                                                    // are dropped, not added with defaults.
                                                    continue;
                                                }

                                                XmlNode UrlNode = LinkInfoDataNodeList[i].SelectSingleNode("Url");
                                                if (UrlNode != null)
                                                {
                                                    TargetLinkInfoData.Url = UrlNode.InnerText;
                                                }
                                                else
                                                {
                                                    continue;
                                                }

                                                XmlNode InfoStringNode = LinkInfoDataNodeList[i].SelectSingleNode("InfoString");
                                                if (InfoStringNode != null)
                                                {
                                                    TargetLinkInfoData.InfoString = InfoStringNode.InnerText;
                                                }
                                                else
                                                {
                                                    continue;
                                                }

                                                LinkInfoDataList.Add(TargetLinkInfoData);

                                            }
                                        }

                                    }
                                }

                            }

                            // DispLinkTextNo is the index of the last entry shown; resetting it
                            // after each fetch that didn't throw restarts rotation at entry 0.
                            DispLinkTextNo = -1;



                            break;

                        case InfoType.Browser://ブラウザの場合

                            // Cleared here, so in Browser mode the first pass does not force the
                            // rotation phase.
                            yetFirstRefresh = false;
                            //表示する番号をインクリメント
                            InfoNo++;
                            if (InfoNo >= TargetInfoPanelData.InfoDataArray.Length)
                            {
                                InfoNo = 0;
                            }

                            //URL取得画像を表示するので、ブラウザにURLを指定する
                            String BrowserUrlStr = TargetInfoPanelData.InfoDataArray[InfoNo].Url + "?v=" + Form1.InitData.Dt.Version + "&s=" + InfoBrowser.Width + "," + InfoBrowser.Height;

                            if (TargetInfoPanelData.InfoDataArray[InfoNo].InfoCallType == CallType.GET)
                            {
                                InfoBrowser.Navigate(BrowserUrlStr);
                            }
                            else if (TargetInfoPanelData.InfoDataArray[InfoNo].InfoCallType == CallType.POST)
                            {
                                //日本語を問題なく送るために、Shift_JISにてエンコード
                                InfoBrowser.NavigatePost(BrowserUrlStr, GetPostString(Encoding.GetEncoding("shift_jis"), SendPostData));
                            }

                            break;

                        default: break;

                    }




                }
                catch (Exception e)
                {
                    Form1.LogOut.LogStringOut(this.ToString(), "情報パネル:" + TargetInfoPanel.ToString() + "での表示データ取得で失敗 ExceptMsg:" + e.ToString());
                }

            }

            //リンクテキスト切り替え
            int SaLinkTextTime = (int)(NowTime - ChangedTimeLinkText).TotalSeconds;

            // Strictly greater: with an interval of 10, a gap of 10 seconds waits and a gap of 11
            // rotates.
            if ((SaLinkTextTime > LinkTextStructData.LinkTextIntervalSec) || yetFirstRefresh)
            {
                yetFirstRefresh = false;

                ChangedTimeLinkText = NowTime;

                //リンクラベルの場合はすべて差し替え
                foreach (Control TargetControls in TargetInfoPanel.Controls)
                {
                    if (TargetControls is LinkLabel)
                    {
                        LinkLabel TargetLinkLabel = (LinkLabel)TargetControls;

                        //一旦クリアを呼ぶ
                        TargetLinkLabel.Links.Clear();

                        // Blanked after the old link ranges are dropped, and left blank when no
                        // entries are loaded.
                        TargetLinkLabel.Text = "";


                        //情報がセットされていないなら、何もしない
                        if (LinkInfoDataList.Count > 0)
                        {
                            TargetLinkLabel.Text = LinkTextStructData.LinkTextHead;
                            // InsertPoint is the character offset where the next entry starts, so
                            // each link range covers only that entry's InfoString.
                            int InsertPoint = TargetLinkLabel.Text.Length;


                            // A new Font keeps the label's current face at the configured size.
                            TargetLinkLabel.Font = new Font(TargetLinkLabel.Font.Name, LinkTextStructData.LinkTextFontSize);

                            TargetLinkLabel.LinkColor = LinkTextStructData.LinkTextLinkColor;
                            TargetLinkLabel.ForeColor = LinkTextStructData.LinkTextColor;

                            for (int i = 0; i < LinkTextStructData.LinkTextNo; i++)
                            {


                                // DispLinkTextNo is shared by all labels, so a second label
                                // continues where the first stopped. Example: three entries,
                                // LinkTextNo 2, starting from -1: this rotation shows entries 0
                                // and 1, the next shows 2 and 0.
                                DispLinkTextNo++;
                                if (DispLinkTextNo >= LinkInfoDataList.Count)
                                {
                                    DispLinkTextNo = 0;
                                }
                                TargetLinkLabel.Text += LinkInfoDataList[DispLinkTextNo].InfoString;

                                // The whole LinkInfoData is stored as LinkData so that the click
                                // handler gets both Url and call type.
                                TargetLinkLabel.Links.Add(InsertPoint, LinkInfoDataList[DispLinkTextNo].InfoString.Length, (LinkInfoData)LinkInfoDataList[DispLinkTextNo]);

                                InsertPoint += LinkInfoDataList[DispLinkTextNo].InfoString.Length;

                                // Separators go only between entries. With head "[", separator " |
                                // ", tail "]" and entries "A" and "BC", the text is "[A | BC]"
                                // with links at (1,1) and (5,2).
                                if (i < LinkTextStructData.LinkTextNo - 1)
                                {
                                    TargetLinkLabel.Text += LinkTextStructData.LinkTextSeparator;
                                    InsertPoint += LinkTextStructData.LinkTextSeparator.Length;
                                }

                            }

                            TargetLinkLabel.Text += LinkTextStructData.LinkTextTail;

                        }

                    }
                }

                //配置調整
                ControlPosiotionReset();
            }



        }

        //情報パネルの高さ取得
        public int GetInfoPanelHeight()
        {
            // None reports zero height whatever PanelHeight holds.
            if (TargetInfoPanelData.InfoStructData.DspInfoType == InfoType.None)
            {
                return 0;
            }
            return TargetInfoPanelData.InfoStructData.PanelHeight;
        }



        //リンクラベルクリック時にURLをDefaultブラウザで起動
        void LinkClicked_linkLabel_info(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The body is url-encoded as Shift_JIS and then turned into bytes for the POST
            // request.
            Byte[] PostDataBytes = new ASCIIEncoding().GetBytes(GetPostString(Encoding.GetEncoding("shift_jis"), SendPostData));
            String UrlStr = ((LinkInfoData)e.Link.LinkData).Url + "?v=" + Form1.InitData.Dt.Version;

            // POST links open a new visible Internet Explorer window through SHDocVw. The body and
            // form content-type header go to Navigate2, and the null Flags and TargetFrameName
            // leave those options unset.
            if (((LinkInfoData)e.Link.LinkData).InfoCallType == CallType.POST)
            {
                //クエリ文字列設定
                String HeadersStr = "Content-Type: application/x-www-form-urlencoded\r\n";

                //IEを開く
                InternetExplorer ie = new InternetExplorer();
                ie.Visible = true;
                object URL = UrlStr;
                object Flags = null;
                object TargetFrameName = null;


                object PostData = PostDataBytes;
                object Headers = HeadersStr;

                ie.Navigate2(ref URL, ref Flags, ref TargetFrameName, ref PostData, ref Headers);
            }
            else if (((LinkInfoData)e.Link.LinkData).InfoCallType == CallType.GET)
            {
                //Webアドレスの場合のみ起動する
                Uri LinkUri;
                // GET links are passed to Class_EtcLib.ShellOpen only when they parse as absolute
                // http or https URLs; anything else is ignored.
                if (Uri.TryCreate(UrlStr, UriKind.Absolute, out LinkUri) && (LinkUri.Scheme == Uri.UriSchemeHttp || LinkUri.Scheme == Uri.UriSchemeHttps))
                {
                    Class_EtcLib.ShellOpen(UrlStr);
                }

            }
        }


        //Postデータ文字列を取得
        private String GetPostString(Encoding inEncoding, PostData SendPostData)
        {
            // Fields go in the order v, printer, CameraMaker, lat, lng, ad, joined with '&'. Text
            // fields are url-encoded in the given encoding, so the same data can go out as UTF-8
            // or Shift_JIS.
            String ret = "";
            ret += "v=" + Form1.InitData.Dt.Version;
            ret += "&";
            // The printer value sent is whatever Class_WindowsAPI.GetPrinterDriverName returns for
            // SendPostData.Printer.
            ret += "printer=" + HttpUtility.UrlEncode(Class_WindowsAPI.GetPrinterDriverName(SendPostData.Printer), inEncoding);
            ret += "&";
            ret += "CameraMaker=" + HttpUtility.UrlEncode(SendPostData.CameraMaker, inEncoding);
            ret += "&";
            // Lat and Lng use Double.ToString with the current culture and no url-encoding: 1.5
            // and 2.25 give "lat=1.5&lng=2.25" under a culture whose decimal separator is a
            // period.
            ret += "lat=" + SendPostData.Lat.ToString();
            ret += "&";
            ret += "lng=" + SendPostData.Lng.ToString();
            ret += "&";
            ret += "ad=" + HttpUtility.UrlEncode(SendPostData.Adderss, inEncoding);

            return ret;
        }

        //中央に配置
        public void ControlPosiotionReset()
        {
            // Does nothing until the panel is marked as used.
            if (TargrtInfoPanelUsed == true)
            {
                //中央揃えを行う
                int LeftMargine = 10;

                foreach (Control TargetControls in TargetInfoPanel.Controls)
                {
                    if (TargetControls is LinkLabel)
                    {
                        // Centers each direct LinkLabel but keeps it at least 10 pixels from the
                        // left edge. A 400-wide panel and a 300-wide label give 50; a label 390
                        // wide or wider gives 5 or less and is placed at 10.
                        int LeftPoint = (TargetInfoPanel.Width - TargetControls.Width) / 2;

                        if (LeftPoint < LeftMargine)
                        {
                            TargetControls.Left = LeftMargine;
                        }
                        else
                        {
                            TargetControls.Left = LeftPoint;
                        }

                    }
                }
            }
        }




    }
}
