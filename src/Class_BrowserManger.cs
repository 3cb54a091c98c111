/*
 * Hosts a web map page inside a WinForms panel and exchanges data with it in both directions.
 * Navigation builds a query URL and a POST body from photo positions or explicit points
 * (MakeMarkerNoArray and MakeSendString feed MakeMapUrl), then posts them through NavigatePost,
 * optionally blocking in NavigatePostWait until OnDocCompleted sets navigateResult. Later calls
 * reach the page by navigating to javascript: URLs through CallManageJavaScript, and bulk data
 * goes through the InnerText of the communication div. The page answers by navigating to event
 * URLs, which webBrowser1_Navigating cancels and routes, by TargetForm, to the category manager or
 * the owning form. Methods that touch the page need a loaded document, and most of them pause
 * afterwards through DoPause.
 */
namespace RensaVio
{
    using System;
    using System.Drawing;
    using System.Web;
    using System.Windows.Forms;
    /// <summary>
    /// A tree node that carries any object in HavingObject.
    /// </summary>
    public class class_TreeNodeWithObject : TreeNode
    {
        public object HavingObject;
    }

    public  class Class_BrowserManger : WebBrowser
    {
        /// <summary>
        /// Data for one marker balloon; SetBaloonContent sends ImgPath, Orientation and ImgSize,
        /// using the entry's array index as its identifier.
        /// </summary>
        public struct BaloonContent
        {
            public int MarkerNo;

            public string ImgPath;

            public int Orientation;

            public Size ImgSize;
        }

        /// <summary>
        /// One point's latitude, longitude and image direction; NavigateWaitToMap turns each into
        /// ",Ido/Keido/Direction".
        /// </summary>
        public struct MapPointData
        {
            public double Ido;

            public double Keido;

            public double TrueImgDirection;
        }

        public enum UrlType
        {
            Regular,
            SlideShow,
            Property, //プロパティ、階層地図
            Print,
            PrintLayout,
            EditTakeData,
            GetPositionArea
        }

        /// <summary>
        /// Cleared by NavigatePost and set by OnDocCompleted when the top-level document finishes;
        /// NavigatePostWait polls it.
        /// </summary>
        private bool navigateResult = false;
        /// <summary>
        /// Captured after a successful NavigatePostWait.
        /// </summary>
        private HtmlDocument HtmlDoc; //イベント時に活かす
        /// <summary>
        /// When false, event URLs from the page are still cancelled but only logged, not acted on.
        /// </summary>
        public bool EventCallExcute = true;
        /// <summary>
        /// Chooses which branch of webBrowser1_Navigating handles event URLs from the page.
        /// </summary>
        private enum_Target TargetForm = enum_Target.Main;

        /// <summary>
        /// Id of the page element whose InnerText carries chunked payloads for SetBaloonContent and
        /// SetKmlLayer.
        /// </summary>
        private string communicationDivId = "communicationDiv";

        /// <summary>
        /// Relative folder name that MakeMapUrl appends to the current directory to build a file
        /// URL for the page.
        /// </summary>
        public static string LocalMarkerURL = "markers"; //WebBrowser からみた、アプリ固有ファイルの置き場所 Ex.markers.png markerShadow.png

        /// <summary>
        /// For each file index in the sorted list, the marker number given to it, or -999 when it
        /// has no position; MakeFileMapUrl rebuilds it on every call.
        /// </summary>
        public int[] MarkerNoArray;

        public enum enum_DispType
        {
            map,
            start
        }
        private Form CallerForm;
        public enum enum_Target
        {
            Main,
            Property,
            Print,
            EditTakeData,
            ChangeTakeLatLng,
            GetPositionArea,
            Info
        }
        public struct kmlData
        {
            public bool OverLayExcute;
            public string Name;
            public string Url;
        }

        /// <summary>
        /// CallerForm stays null here, so use the three-argument constructor when the target is
        /// GetPositionArea, because that event branch reads through CallerForm.
        /// </summary>
        public Class_BrowserManger(Panel panel_BrowserArea, enum_Target inTargetForm)
        {
            TargetForm = inTargetForm;
            AddBrowser(panel_BrowserArea);
        }

        public Class_BrowserManger(Panel panel_BrowserArea, enum_Target inTargetForm,Form inCallerForm)
        {
            TargetForm = inTargetForm;
            CallerForm=inCallerForm;
            AddBrowser(panel_BrowserArea);
        }

        public void BrowserBlank()
        {
            Navigate("about:blank");
        }

        /// <summary>
        /// Builds the URL and body from the file list and starts the POST without waiting for the
        /// page.
        /// </summary>
        public void NavigateFileToMap(Class_FileManager FileManger, enum_DispType inDispType,Class_FileManager.EnumSortType ListSortType             , UrlType inUrlType)
        {
            string[] SendString = new string[2];
            SendString=MakeFileMapUrl(FileManger,inDispType,ListSortType,inUrlType);
            NavigatePost(SendString[0], SendString[1]);
        }
        /// <summary>
        /// Same as NavigateFileToMap, but blocks until the page loads; returns false if
        /// NavigateTimeOutSec passes first.
        /// </summary>
        public bool NavigateFileWaitToMap(Class_FileManager FileManger, enum_DispType inDispType, Class_FileManager.EnumSortType ListSortType, UrlType inUrlType)
        {
            string[] SendString = new string[2];
            SendString=MakeFileMapUrl(FileManger,inDispType,ListSortType,inUrlType);
            return NavigatePostWait(SendString[0], SendString[1]);
        }
        /// <summary>
        /// The array must hold at least one point. The first point alone forms the query part, and
        /// every point, the first included, goes into the body. For example, points (35.1,139.2,90)
        /// and (35.3,139.4,-1) give the query ",35.1/139.2/90" and the body list
        /// ",35.1/139.2/90,35.3/139.4/-1". The count is passed as 1 so that MakeMapUrl uses these
        /// strings instead of the defaults.
        /// </summary>
        public bool NavigateWaitToMap(MapPointData[] MapPointDataArray, enum_DispType inDispType, UrlType inUrlType)
        {
            double initIdo = MapPointDataArray[0].Ido;
            double initKeido = MapPointDataArray[0].Keido;
            double initTrueImgDirection = MapPointDataArray[0].TrueImgDirection;
            string sendString = MakeSendString(initIdo, initKeido, initTrueImgDirection);
            string HavingIdoKeidoString = "";
            for (int i = 0; i < MapPointDataArray.Length; i++)
            {
                double Ido = MapPointDataArray[i].Ido;
                double Keido = MapPointDataArray[i].Keido;
                double TrueImgDirection = MapPointDataArray[i].TrueImgDirection;
                HavingIdoKeidoString
                    += MakeSendString(Ido, Keido, TrueImgDirection);
            }

            string[] SendString = new string[2];

            SendString=MakeMapUrl(inDispType, inUrlType, 1
               , HavingIdoKeidoString
               , sendString);
           return NavigatePostWait(SendString[0], SendString[1]);
        }

        /// <summary>
        /// Allocates MarkerNoArray to the file count before filling it. The returned count of
        /// positioned files decides between real and default positions in MakeMapUrl.
        /// </summary>
        private string[] MakeFileMapUrl(Class_FileManager FileManger,enum_DispType inDispType            , Class_FileManager.EnumSortType ListSortType            , UrlType inUrlType)
        {
            string sendString_3 = "";
            string sendString_get = "";
            MarkerNoArray  = new int[FileManger.ArrayLength];

            int having_idokeido_no = MakeMarkerNoArray(ref sendString_get, ref sendString_3, ref MarkerNoArray, FileManger, ListSortType);

            string[] SendString = new string[2];
            SendString = MakeMapUrl(inDispType, inUrlType, having_idokeido_no
               , sendString_3
               , sendString_get);
            return SendString;
        }

        /// <summary>
        /// send2string:0に相当する値はないことが前提
        /// </summary>
        /// <param name="inDispType"></param>
        /// <param name="inUrlType"></param>
        /// <param name="inhaving_idokeido_no"></param>
        /// <param name="inSendString_3"></param>
        /// <param name="inSendString_get"></param>
        private string[] MakeMapUrl(enum_DispType inDispType            , UrlType inUrlType
                                    ,int inhaving_idokeido_no , string inSendString_3, string inSendString_get)
        {
            // Maps UrlType to the single digit the page expects; any value not listed keeps "0".
            string urlType = "0";
            if (inUrlType == UrlType.Regular)
                urlType ="0";
            else if (inUrlType == UrlType.SlideShow)
                urlType = "1";
            else if (inUrlType == UrlType.Property)
                urlType = "2";
            else if (inUrlType == UrlType.Print)
                urlType = "3";
            else if (inUrlType == UrlType.PrintLayout)
                urlType = "4";
            else if (inUrlType == UrlType.EditTakeData)
                urlType = "5";
            else if (inUrlType == UrlType.GetPositionArea)
                urlType = "6";

            string Send2String ="";

            // Common head of both query and body, for example version 3, Print, an 800x600 control
            // and zoom 12 give "i=3,3,800,600,12".
            string send2StringZoomSize 
                =  "i=" + Form1.InitData.Dt.Version.ToString()
                +"," + urlType
                + "," + this.Width.ToString()
                + "," + this.Height.ToString() 
                + "," + Form1.InitData.Dt.MapZoom_init.ToString(); 

            // URL-encoded file URL of the marker folder, with backslashes turned into slashes,
            // followed by the maximum marker count; only the POST body carries this.
            string markerInfoMax = ","+HttpUtility.UrlEncode("file:///" + Form1.CheckOs.curDir.Replace("\\","/") + "/" + LocalMarkerURL)
                + "," + Form1.InitData.Dt.LocalMarkerUseMax.ToString(); // 地図側でローカルのマーカーを使う前提で渡し、最大使用数も地図側へ渡す

            // The query string gets these fixed fields where the body has the marker information.
            string noSend2StringRepAddress=",,0";
            string send3StringDefault = MakeSendString(Form1.InitData.Dt.initIdoKeido.degree
                , Form1.InitData.Dt.initIdoKeido.degree
                , Form1.InitData.Dt.ImgDirection_unknown);
            // Coordinates of -999 are sent for any display type other than map.
            string send3StringUnknown = MakeSendString(-999
                , -999
                , Form1.InitData.Dt.ImgDirection_unknown);
            string sendString = Form1.InitData.Dt.MapUrl + "?" + send2StringZoomSize;
            // In map mode, with no positioned items, both parts get the default point; otherwise
            // the body gets every point and the query only the first one.
            if (inDispType == enum_DispType.map)
            {
                if (inhaving_idokeido_no == 0)
                {
                    Send2String = send2StringZoomSize + markerInfoMax + send3StringDefault;
                }
                else
                {
                    Send2String = send2StringZoomSize + markerInfoMax + inSendString_3;
                }

                if (inhaving_idokeido_no == 0)
                {

                    sendString = sendString + noSend2StringRepAddress + send3StringDefault;
                }
                else
                {
                    sendString = sendString + noSend2StringRepAddress + inSendString_get;
                }
            }
            else
            {
                Send2String = send2StringZoomSize + markerInfoMax + send3StringUnknown;
                sendString = sendString + noSend2StringRepAddress + send3StringUnknown;
            }

            // The timestamp with seven fractional digits gives every request a distinct query
            // string.
            sendString = sendString + "&";

            sendString = sendString + "d=" 
                + DateTime.Now.ToString("yyyyMMddHHmmssfffffff");

            // The body starts with the license string as k=, ahead of the i= head.
            Send2String="k="+Form1.LicenseUrlString+"&"+Send2String;

            // Index 0 is the URL and index 1 the POST body, the order NavigatePost takes them in.
            string[] SendStringArray=new string[2]{sendString,Send2String};
            return SendStringArray;
        }

        /// <summary>
        /// Fills the panel, turns off drop and shortcuts, adds itself to the panel and subscribes
        /// the navigation handlers once per instance.
        /// </summary>
        private void AddBrowser(Panel panel_BrowserArea)
        {
            this.Dock = DockStyle.Fill;

            this.AllowWebBrowserDrop = false;
            this.IsWebBrowserContextMenuEnabled = false;
            this.WebBrowserShortcutsEnabled = false;
            IsWebBrowserContextMenuEnabled = false;
            // The context menu setting that stays in effect comes from configuration.
            IsWebBrowserContextMenuEnabled = Form1.InitData.Dt.BrowserContextMenu;

            panel_BrowserArea.Controls.Add(this); ;
            this.Navigating +=
                new WebBrowserNavigatingEventHandler(webBrowser1_Navigating);
            this.DocumentCompleted +=
                new WebBrowserDocumentCompletedEventHandler(OnDocCompleted);
        }

        /// <summary>
        /// Walks the list in the requested sort order and uses linked photo data in place of the
        /// photo's own data when it exists. For example, files A (positioned), B (no position) and
        /// C (positioned) give MarkerNoArray [0,-999,1] and a return of 2, with sendString_get
        /// holding A only and sendString_3 holding A and C.
        /// </summary>
        private int MakeMarkerNoArray(ref string sendString_get,ref string sendString_3 , ref int[] MarkerNoArray,Class_FileManager inFileManger,Class_FileManager.EnumSortType inListSortType)
        {
            int marker_no = 0;
            for (int i = 0; i < inFileManger.ArrayLength ; i++)
            {
                Class_FileJpgInfo TargetItem = inFileManger.GetFileJpgInfo(inListSortType, i);
                if (TargetItem == null)
                    continue;
                class_JpgInfo JpgInfo = TargetItem.JpgInfo;
                if (TargetItem.LinkJpgInfo != null)
                    JpgInfo = TargetItem.LinkJpgInfo;
                if (class_JpgInfo.check_having_idokeido(JpgInfo))
                {
                    MarkerNoArray[i] = marker_no;
                    marker_no++;
                    // Only the first positioned file goes into the query part.
                    if (sendString_get == "")
                    {
                        sendString_get = sendString_get + MakeSendString(JpgInfo.IdoValue
                            , JpgInfo.KeidoValue
                            , JpgInfo.ImgDirection);
                    }
                    sendString_3 = sendString_3 + MakeSendString(JpgInfo.IdoValue
                        ,JpgInfo.KeidoValue
                        ,JpgInfo.ImgDirection);
                }
                else
                {
                    MarkerNoArray[i] = -999;
                }
            }
            return marker_no;
        }

        /// <summary>
        /// Produces ",lat/lng/direction", the record format the page parses; callers concatenate
        /// these records.
        /// </summary>
        private string MakeSendString(double inIdoValue, double inKeidoValue, double inImgDirection)
        {
            string sendstring = "," + inIdoValue.ToString()
               + "/" + inKeidoValue.ToString()
               + "/" + inImgDirection.ToString();
            return sendstring;
        }

        /// <summary>
        /// Sorts every navigation into one of three cases. Map, manage-script, configured
        /// jump-pattern and info URLs proceed. Event URLs are cancelled and routed. Anything else
        /// is cancelled, and http or https addresses are opened externally.
        /// </summary>
        private void webBrowser1_Navigating(object sender,
        WebBrowserNavigatingEventArgs e)
        {
            string navigateUrl = e.Url.ToString();
            bool jumpLink=false;
            // Every configured pattern is tested, case-insensitively; a single match is enough to
            // allow the URL.
            foreach (string regexMatchUrl in Form1.NetInitData.NetDt.JumpUrlRegExs)
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(navigateUrl, regexMatchUrl, System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                {
                    jumpLink = true;
                }
            }

            //ブラウザから他の目的でURLに飛ぶ場合 マップのURLで飛ぶ場合　マップのイベントで飛ぶ場合の甄別をしている。
            if ((navigateUrl.StartsWith(Form1.InitData.Dt.MapUrl))
                || (navigateUrl.Contains(Form1.InitData.Dt.ManageScript))
                || (jumpLink)
                || (navigateUrl.Contains(Form1.InitData.Dt.InfoUrl)))
            {
                Form1.LogOut.LogStringOut("Class_BrowserManger", "ブラウザは" + navigateUrl + "へ移動");
            }
            else if (navigateUrl.Contains(Form1.InitData.Dt.EventUrl))//イベント呼び出しのとき
            {
                if (EventCallExcute)
                {
                    Form1.LogOut.LogStringOut("Class_BrowserManger", "ブラウザからイベントCALLを受けた" + navigateUrl);
                    // The payload after the event URL is split on '-', so the page encodes minus
                    // signs as 'm' and hyphens inside text as "x_Hyphen_x". For example, "m12.5"
                    // parses as -12.5.
                    string EventCommand = navigateUrl.Replace(Form1.InitData.Dt.EventUrl, "");
                    string[] EventArray = EventCommand.Split(new char[] { '-' });

                    if (TargetForm == enum_Target.Main)
                    {
                        if (EventArray[0] == Form1.InitData.Dt.MarkerClickEvent)
                        {
                            Form1.CategoryManager.SelectItemByMarker(EventArray[1]);
                        }
                        else if (EventArray[0] == Form1.InitData.Dt.AddReportEvent)
                        {
                            // Restores the hyphens inside the address field before it is passed
                            // on.
                            EventArray[2] = EventArray[2].Replace("x_Hyphen_x", "-");
                            //エリア推定処理
                            Form1.CategoryManager.SetAddress(EventArray[1], EventArray[2]);
                        }
                        else if (EventArray[0] == Form1.InitData.Dt.ReportAttributeEvent)
                        {
                            class_TreeNodeWithInfo.MapAttribute MapAttrib = new class_TreeNodeWithInfo.MapAttribute();
                            // Expects fields for center latitude, center longitude, zoom and map
                            // type id, in that order.
                            MapAttrib.CenterIdo
                                = class_JpgInfo.Value2IdoKeido(double.Parse(EventArray[1].Replace("m","-"))
                                    ,class_JpgInfo.enum_IdoKeidoType.Ido);
                            MapAttrib.CenterKeido
                                = class_JpgInfo.Value2IdoKeido(double.Parse(EventArray[2].Replace("m", "-"))
                                    , class_JpgInfo.enum_IdoKeidoType.Keido);
                            MapAttrib.Zoom = int.Parse(EventArray[3].Replace("m", "-"));
                            MapAttrib.TypeId = EventArray[4];
                            Form1.CategoryManager.SetMapAttribute(MapAttrib);
                        }
                    }
                    else if (TargetForm == enum_Target.EditTakeData)
                    {
                        // The owning form is reached four parents up, so this depends on the
                        // control staying nested exactly that deep.
                        if (EventArray[0] == Form1.InitData.Dt.PointReportEvent)
                        {
                            ((Form_EditTakeData)this.Parent.Parent.Parent.Parent).LadDouble
                                = double.Parse(EventArray[1].Replace("m", "-"));
                            ((Form_EditTakeData)this.Parent.Parent.Parent.Parent).LngDouble
                                = double.Parse(EventArray[2].Replace("m", "-"));
                            ((Form_EditTakeData)this.Parent.Parent.Parent.Parent).ImgDirectionDouble
                                = double.Parse(EventArray[3].Replace("m", "-"));
                        }
                    }
                    else if (TargetForm == enum_Target.ChangeTakeLatLng)
                    {
                        if (EventArray[0] == Form1.InitData.Dt.PointReportEvent)
                        {
                            ((Form_ChangeTakeLatLng)this.Parent.Parent.Parent.Parent).LadDouble
                                = double.Parse(EventArray[1].Replace("m", "-"));
                            ((Form_ChangeTakeLatLng)this.Parent.Parent.Parent.Parent).LngDouble
                                = double.Parse(EventArray[2].Replace("m", "-"));
                            ((Form_ChangeTakeLatLng)this.Parent.Parent.Parent.Parent).ImgDirectionDouble
                                = double.Parse(EventArray[3].Replace("m", "-"));
                        }
                    }
                    else if (TargetForm == enum_Target.GetPositionArea)
                    {
                        // Expects eight fields: two corner points, a direction and two addresses.
                        // The caller's arrays need at least three points and two addresses; point
                        // 2 gets only the direction, with its coordinates reset from initIdoKeido.
                        if (EventArray[0] == Form1.InitData.Dt.PointReportEvent)
                        {
                            ((Form_GetPositionAreaByMap)CallerForm).MapPointDataArray[0].Ido
                                = double.Parse(EventArray[1].Replace("m", "-"));
                            ((Form_GetPositionAreaByMap)CallerForm).MapPointDataArray[0].Keido
                                = double.Parse(EventArray[2].Replace("m", "-"));
                            ((Form_GetPositionAreaByMap)CallerForm).MapPointDataArray[0].TrueImgDirection
                                = Form1.InitData.Dt.ImgDirection_unknown;

                            ((Form_GetPositionAreaByMap)CallerForm).MapPointDataArray[1].Ido
                                = double.Parse(EventArray[3].Replace("m", "-"));
                            ((Form_GetPositionAreaByMap)CallerForm).MapPointDataArray[1].Keido
                                = double.Parse(EventArray[4].Replace("m", "-"));
                            ((Form_GetPositionAreaByMap)CallerForm).MapPointDataArray[1].TrueImgDirection
                                = Form1.InitData.Dt.ImgDirection_unknown;

                            ((Form_GetPositionAreaByMap)CallerForm).MapPointDataArray[2].Ido
                                = class_JpgInfo.IdoKeido2Value(Form1.InitData.Dt.initIdoKeido);
                            ((Form_GetPositionAreaByMap)CallerForm).MapPointDataArray[2].Keido
                                = class_JpgInfo.IdoKeido2Value(Form1.InitData.Dt.initIdoKeido);
                            ((Form_GetPositionAreaByMap)CallerForm).MapPointDataArray[2].TrueImgDirection
                                = double.Parse(EventArray[5].Replace("m", "-"));

                            ((Form_GetPositionAreaByMap)CallerForm).MapPointAddressArray[0]
                                = EventArray[6];
                            ((Form_GetPositionAreaByMap)CallerForm).MapPointAddressArray[1]
                                = EventArray[7];
                        }
                    }
                }
                else
                {
                    Form1.LogOut.LogStringOut("Class_BrowserManger", "ブラウザからイベントCALLを無視" + navigateUrl);
                }
                // Event URLs are always cancelled, so the page never actually leaves its current
                // document.
                e.Cancel = true;
            }
            else
            {
                // Cancels first; only http and https addresses are handed to the shell, and other
                // schemes are dropped with a log entry.
                e.Cancel = true;
                if (string.Equals(e.Url.Scheme, Uri.UriSchemeHttp, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(e.Url.Scheme, Uri.UriSchemeHttps, StringComparison.OrdinalIgnoreCase))
                {
                    Class_EtcLib.ShellOpen(navigateUrl);
                    Form1.LogOut.LogStringOut("Class_BrowserManger", "ブラウザの" + navigateUrl + "への移動をキャンセルし、外部オープン");
                }
                else
                {
                    Form1.LogOut.LogStringOut("Class_BrowserManger", "ブラウザの" + navigateUrl + "への移動をキャンセル");
                }
                return;
            }
        }

        /// <summary>
        /// DocumentCompleted also fires for frames, so only the event whose URL matches the
        /// control's Url counts as completion; after that, resizes are forwarded to the page.
        /// </summary>
        public void OnDocCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (e.Url == this.Url)
            {
                navigateResult = true; //ナビゲートの完了
                Form1.LogOut.LogStringOut("Class_BrowserManger", "ブラウザの" + this.Url + "への移動が完了");
                this.Resize +=
                    new EventHandler(Class_BrowserManger_Resize);
            }
        }
       

        /// <summary>
        /// Resets navigateResult so that a later wait sees only this navigation. The body is
        /// encoded as ASCII with a form-urlencoded header, so it must contain only ASCII
        /// characters; ASCIIEncoding turns anything else into '?'.
        /// </summary>
        public void NavigatePost(string Url, string sendString)
        {
            navigateResult = false;
            System.Text.ASCIIEncoding Encoding
                = new System.Text.ASCIIEncoding();
            byte[] jsonEncode = Encoding.GetBytes(sendString);
            string Header = "Content-Type: application/x-www-form-urlencoded\r\n";
            this.Navigate(Url, null, jsonEncode, Header);
        }

        /// <summary>
        /// Polls with Application.DoEvents, so other UI events run while it waits. On success it
        /// stores the document and pauses PostNavigateTimeMsec steps of 100 ms.
        /// </summary>
        private bool NavigatePostWait(string Url, string sendString)
        {
            NavigatePost(Url,sendString);
            System.DateTime StartTime = System.DateTime.Now;
            // NavigateTimeOutSec is read as whole seconds.
            TimeSpan msTimeout = new TimeSpan(0,0,Form1.InitData.Dt.NavigateTimeOutSec);

            while (!navigateResult)//Navigateの完了を待つ。
            {
                if (System.DateTime.Now - StartTime > msTimeout)
                    return false;
                Application.DoEvents();
            }
            HtmlDoc = this.Document;
            DoPause(Form1.InitData.Dt.PostNavigateTimeMsec);
            return true;
        }

        /// <summary>
        /// Reads the text of the element on the given browser's document and splits it on "]["; for
        /// example, "a][b" gives ["a","b"]. A missing element or null text gives a one-element
        /// array holding "".
        /// </summary>
        public string[] GetText_by_GetElementById(string Id, Class_BrowserManger Browser)
        {
            HtmlDocument MyHtmlDoc = Browser.Document;

            string getText = "";
            try
            {
                getText = MyHtmlDoc.GetElementById(Id).InnerText;
            }
            catch
            {
                getText = "";
            }
            if (getText == null)
                getText = "";

            Form1.LogOut.LogStringOut("Class_BrowserManger", "Browser InnerText:" + getText);

            string[] InfoArray;
            string[] splitString = { "]["};
            InfoArray = getText.Split(splitString, StringSplitOptions.None);

            return InfoArray;
        }

        private void Class_BrowserManger_Resize(object sender, EventArgs e)
        {
            ResizeBrowser();
        }

       

        /// <summary>
        /// Builds ManageScript("cmd","param") and runs it by setting Url to an escaped javascript:
        /// URI. The Navigating handler allows URLs that contain ManageScript, and this path depends
        /// on that rule.
        /// </summary>
        public void CallManageJavaScript(string CmdString, string ParamString, Class_BrowserManger Browser)
        {
            string CallFunctionStr = Form1.InitData.Dt.ManageScript + "(\"" + CmdString + "\",\"" + ParamString + "\")";
            string javascriptUri = "javascript:" + Uri.EscapeDataString(CallFunctionStr) + ";";
            Form1.LogOut.LogStringOut("Class_BrowserManger", "Manage Javascript call uri:" + javascriptUri);

            Browser.Url = new Uri(javascriptUri);
        }     
        

        /// <summary>
        /// Each entry becomes "index;path;orientation;width;height", with ';' in the path turned
        /// into "=@=", ',' into "=.=" and '\' into '/'. Entries are joined by commas and flushed in
        /// chunks no longer than CommunicationDivSetMaxLength: the chunk goes into the div text and
        /// SetInfoWinContent receives its length. For example, with a maximum of 30 and
        /// 20-character entries, the second entry makes 21+20+1=42, so the first entry is sent
        /// alone.
        /// </summary>
        public void SetBaloonContent(BaloonContent[] inInfoArray)
        {

            string searchKey = "=.=";
            string changeKey = "=@=";

            string send1String = "";
            string send2String = "";
            // Needs a loaded document that contains the communication div.
            HtmlElement MyElement
                = Document.GetElementById(communicationDivId);

            for (int i = 0; i < inInfoArray.Length; i++)
            {
                send2String = i.ToString();
                send2String += ";";

                send2String += inInfoArray[i].ImgPath.Replace(";", changeKey).Replace(",", searchKey).Replace("\\", "/");
                send2String += ";";
                send2String += inInfoArray[i].Orientation;
                send2String += ";";

                send2String += inInfoArray[i].ImgSize.Width.ToString();
                send2String += ";";
                send2String += inInfoArray[i].ImgSize.Height.ToString();

                if (send1String.Length + send2String.Length + 1
                    > Form1.InitData.Dt.CommunicationDivSetMaxLength)
                {
                    //データを渡す
                    if (send1String.Length > 1)
                    {
                        send1String = send1String.Substring(1);
                        MyElement.InnerText = send1String;
                        CallManageJavaScript("SetInfoWinContent", send1String.Length.ToString(), this);
                        DoPause(Form1.InitData.Dt.PostNavigateTimeMsec);
                    }
                    else
                    {
                        Form1.LogOut.LogStringOut("Class_BrowserManger", send1String + " は地図 Baloon 内でデータ設定時の１回毎の長さが短すぎるため、無視されました");
                    }
                    // The entry that overflowed starts the next chunk, with its leading comma.
                    send1String = "," + send2String;
                }
                else
                    send1String = send1String + "," + send2String;
            }

            // Sends the last pending chunk, stripped of its leading comma.
            if (send1String != "")
            {
                send1String = send1String.Substring(1);
                MyElement.InnerText = send1String;
                CallManageJavaScript("SetInfoWinContent", send1String.Length.ToString(), this);
                DoPause(Form1.InitData.Dt.PostNavigateTimeMsec);
            }
        }

        /// <summary>
        /// Same chunking as SetBaloonContent, with entries of the form "execute;showBalloon;url"
        /// sent through SetkmlLayer; it does nothing when KmlOverLayExist is off.
        /// </summary>
        public void SetKmlLayer(System.Collections.Generic.List<kmlData> inkmlArray)
        {
            //レスポンスを高めるため、分割してCallする

            if (!Form1.InitData.Dt.KmlOverLayExist)
                return;

            string searchKey = "=.=";
            string changeKey = "=@=";

            string send1String = "";
            string send2String = "";
            HtmlElement MyElement
                = Document.GetElementById(communicationDivId);

            for (int i = 0; i < inkmlArray.Count; i++)
            {
                string ExcuteStr = "0";
                if (inkmlArray[i].OverLayExcute)
                    ExcuteStr = "1";

                string ShowBaloon = "0";
                if (Form1.InitData.Dt.KmlOverLayShowBaloon)
                    ShowBaloon = "1";

                send2String = ExcuteStr;
                send2String += ";";

                send2String += ShowBaloon;
                send2String += ";";

                send2String += inkmlArray[i].Url.Replace(";", changeKey).Replace(",", searchKey).Replace("\\", "/");

                if (send1String.Length + send2String.Length + 1
                    > Form1.InitData.Dt.CommunicationDivSetMaxLength)
                {
                    //データを渡す
                    if (send1String.Length > 1)
                    {
                        send1String = send1String.Substring(1);
                        MyElement.InnerText = send1String;
                        CallManageJavaScript("SetkmlLayer", send1String.Length.ToString(), this);
                        DoPause(Form1.InitData.Dt.PostNavigateTimeMsec);
                    }
                    else
                    {
                        Form1.LogOut.LogStringOut("Class_BrowserManger", send1String + " は地図 kmlLayer データ設定時の１回毎の長さが短すぎるため、無視されました");
                    }
                    send1String = "," + send2String;
                }
                else
                    send1String = send1String + "," + send2String;
            }

            if (MyElement != null && send1String != "")
            {
                send1String = send1String.Substring(1);
                MyElement.InnerText = send1String;
                CallManageJavaScript("SetkmlLayer", send1String.Length.ToString(), this);
                DoPause(Form1.InitData.Dt.PostNavigateTimeMsec);
            }
        }

        /// <summary>
        /// Sends the control's current "width,height" to bodyResize without pausing.
        /// </summary>
        public void ResizeBrowser()
        {
            //Javascriptのサイズ変更関連をCallします。
            string send1String = this.Width.ToString() + "," + this.Height.ToString();
            CallManageJavaScript("bodyResize", send1String, this);
        }

        /// <summary>
        /// Sends "width,height,lat,lng,zoom,typeId" in one call, then pauses.
        /// </summary>
        public void ChangeAttribute(Size inSize,double inMapCenerLat, double inMapCenerLng, int inZoom, string MapTypeId)
        {
            string send1String = inSize.Width.ToString() + "," + inSize.Height.ToString()
                + "," + inMapCenerLat.ToString() + "," + inMapCenerLng.ToString() + "," + inZoom.ToString()
                + "," + MapTypeId;
              CallManageJavaScript("ChangeAttribute", send1String, this);
              DoPause(Form1.InitData.Dt.PostNavigateTimeMsec);
        }
        public void ChangeMapCenter(double inMapCenerLat, double inMapCenerLng)
        {
            string send1String = inMapCenerLat.ToString() + "," + inMapCenerLng.ToString();
            CallManageJavaScript("ChangeMapCenter", send1String, this);
            DoPause(Form1.InitData.Dt.PostNavigateTimeMsec);
        }
        public void ChangeMapZoom(int inZoom)
        {
            string send1String = inZoom.ToString();
            CallManageJavaScript("ChangeMapZoom", send1String, this);
            DoPause(Form1.InitData.Dt.PostNavigateTimeMsec);
        }

        /// <summary>
        /// centerMove is passed through to the page unchanged as the third field.
        /// </summary>
        public void ChangeEditPoint(double inMapCenerLat, double inMapCenerLng,int centerMove)
        {
            string send1String =inMapCenerLat.ToString() +","+ inMapCenerLng.ToString() +","+ centerMove.ToString();
            CallManageJavaScript("ChangeEditPoint", send1String, this);
            DoPause(Form1.InitData.Dt.PostNavigateTimeMsec);
        }

        public void RequestRepAddr()
        {
            // Sends the configured interval and returns without pausing.
            string send1String = Form1.InitData.Dt.AddReportInterval.ToString();
            CallManageJavaScript("RequestRepAddr", send1String, this);
        }

        /// <summary>
        /// Sleeps 100 ms per step and pumps messages between steps, so 5 pauses about 500 ms; zero
        /// or a negative count returns at once.
        /// </summary>
        public static void DoPause(int pause100msec)
        {
            for (int i = 0; i < pause100msec; i++)
            {
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
            }
        }
    }
}
