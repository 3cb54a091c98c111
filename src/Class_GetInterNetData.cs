/*
 * Crawls web pages level by level from a start URL and builds a tree of linked pages and image
 * references in RootInterNetData, while a progress dialog shows status. The constructor does all
 * the work. It records the URL in the caller form's history, then, for each level, loads every
 * page in the current list through one class_NoFormBrowser. For each page it calls GetPageData,
 * which appends that page's qualifying links to its SubDataList and returns them as the next
 * level's list. FoundedUrlDic, per crawl, and FoundedImgDic, per instance, stop a URL or image
 * source from being added twice. The caller form stays disabled until the crawl ends.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RensaVio
{
    public class Class_GetInterNetData
    {
        // データ保持用構造体
        //
        public struct PageData
        {
            public string Url;
            public string Title;

            public PageData(string inUrl, string inTitle)
            {
                this.Url = inUrl;
                this.Title = inTitle;
            }
        }
        public struct ImageData
        {
            public string Url;
            public string Name;
            public string ParentUrl;

            public ImageData(string inUrl, string inName, string inParentUrl)
            {
                this.Url = inUrl;
                this.Name = inName;
                this.ParentUrl = inParentUrl;
            }
        }
        /// <summary>
        /// A struct, so list elements and locals are copies, but copies share the same SubDataList
        /// and InnerImages list objects; the page tree is linked only through those shared lists.
        /// </summary>
        public struct InterNetData
        {
            public int LinkLevel;
            public PageData PageData;
            public List<InterNetData> SubDataList;
            public List<ImageData> InnerImages;
        }

        // インスタンス変数
        public Form_WaitProgressBar WaitProgressBarDialog;
        public InterNetData RootInterNetData;
        private string RootInterNetDataHostName;
        private Form1 callerForm;
        private Class_SetInitData InitData;
        /// <summary>
        /// Lives for the whole instance, so an image source seen on several pages is recorded only
        /// under the first page that reaches it.
        /// </summary>
        private Dictionary<string, bool> FoundedImgDic = new Dictionary<string, bool>();

        // Class_GetInterNetData クラスのコンストラクタ
        public Class_GetInterNetData(string targetUrl, int RecursiveLevel, int ReadTimeOutSec, Form1 inCallerForm, Class_SetInitData inInitData)
        {
            this.callerForm = inCallerForm;
            this.InitData = inInitData;

            // 過去のURLリストにURLを入れる 同じ物は消して一旦リストに最上位にして入れる
            int ExistHistoryIndex = this.callerForm.InetHpUrl_History.IndexOf(targetUrl);
            if (0 <= ExistHistoryIndex)
            { this.callerForm.InetHpUrl_History.RemoveAt(ExistHistoryIndex); }
            this.callerForm.InetHpUrl_History.Insert(0, targetUrl);

            // 一番最上位のページを読み込む
            RootInterNetData.SubDataList = new List<InterNetData>();
            RootInterNetData.InnerImages = new List<ImageData>();
            RootInterNetData.LinkLevel = 0;
            RootInterNetData.PageData = new PageData(targetUrl, targetUrl);
            // Links are later compared with this host name; a targetUrl that is not an absolute
            // URI makes new Uri throw here, before the dialog is shown.
            RootInterNetDataHostName = (new Uri(targetUrl)).DnsSafeHost;

            List<InterNetData> BeforeList = new List<InterNetData>();
            BeforeList.Add(RootInterNetData);
            List<InterNetData> AfterList = new List<InterNetData>();

            WaitProgressBarDialog = new Form_WaitProgressBar();
            WaitProgressBarDialog.Owner = callerForm;
            WaitProgressBarDialog.Text = "ホームページデータ取得中";
            WaitProgressBarDialog.MainMsg = "ホームページデータを取得しています。";
            WaitProgressBarDialog.SubMsg = "";
            WaitProgressBarDialog.ProgressMsg = "";
            WaitProgressBarDialog.ProgressMax = 0;
            WaitProgressBarDialog.ProgressMin = 0;
            WaitProgressBarDialog.ProgressStep = 1;
            WaitProgressBarDialog.ProgressValue = 0;

            this.callerForm.Enabled = false;

            // 回数指定された分だけ繰り返す
            WaitProgressBarDialog.Show();
            // One browser instance is reused for every page and disposed once after the loop.
            class_NoFormBrowser NoFormBrowser = new class_NoFormBrowser(ReadTimeOutSec, true);
            Dictionary<string, bool> FoundedUrlDic = new Dictionary<string, bool>();
            // RecursiveLevel counts the levels that are loaded: with 2, the root (level 0) and the
            // pages it links to (level 1) are loaded; links found on level-1 pages are added to
            // the tree but never loaded.
            for (int i = 0; i < RecursiveLevel; i++)
            {
                AfterList.Clear();
                // The maximum grows by each level's page count; one root page that yields five new
                // links gives 1, then 6.
                WaitProgressBarDialog.ProgressMax = WaitProgressBarDialog.ProgressMax + BeforeList.Count;
                // 取得対象リストの要素毎に繰り返し
                for (int j = 0; j < BeforeList.Count; j++)
                {
                    InterNetData Indata = BeforeList[j];
                    // Marks the page as visited so a link back to it found later is not queued
                    // again.
                    FoundedUrlDic[Indata.PageData.Url] = true;

                    WaitProgressBarDialog.SubMsg = Indata.PageData.Url;
                    // Sets the level on the copy handed to GetPageData, whose level-0 check and
                    // child levels depend on it.
                    Indata.LinkLevel = i;
                    AfterList.AddRange(GetPageData(NoFormBrowser, Indata, FoundedUrlDic));
                    WaitProgressBarDialog.PerformStep();
                    WaitProgressBarDialog.ProgressMsg = "取得レベル：" + (i + 1).ToString() + " (" + WaitProgressBarDialog.progBarMeter.Value + "/" + WaitProgressBarDialog.ProgressMax.ToString() + ")";
                    // Lets the dialog repaint and handle its Abort button; the DialogResult check
                    // just below depends on this.
                    Application.DoEvents();

                    if (WaitProgressBarDialog.DialogResult == DialogResult.Abort)
                    {
                        MessageBox.Show("ホームページデータ取得を中断しました。", "ホームページデータ取得", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;
                    }

                }
                // The links gathered at this level become the pages to load at the next level.
                BeforeList.Clear();
                BeforeList.AddRange(AfterList);
                if (WaitProgressBarDialog.DialogResult == DialogResult.Abort)
                {
                    break;
                }
            }
            NoFormBrowser.Dispose();
            if (WaitProgressBarDialog.DialogResult == DialogResult.Abort)
            {
                WaitProgressBarDialog.SubMsg = "ホームページデータ取得を中断しました。";
            }
            else
            {
                WaitProgressBarDialog.SubMsg = "ホームページデータ取得が終了しました。";
            }
            Application.DoEvents();
            // Holds the final status message on screen for one second before the log and close
            // steps.
            System.Threading.Thread.Sleep(1000);

            WaitProgressBarDialog.label_LogDisp.Text = "読み込み時にエラーがありました。";
            WaitProgressBarDialog.WaitLogDispOK();

            WaitProgressBarDialog.Close();
            this.callerForm.Enabled = true;

        }

        /// <summary>
        /// Loads one page and fills its title, child links and images, returning the page's own
        /// SubDataList object so the next level gets the same entries that sit in the tree.
        /// Timeouts and exceptions are logged to the dialog and log file, and whatever was
        /// collected so far is kept.
        /// </summary>
        private List<InterNetData> GetPageData(class_NoFormBrowser NoFormBrowser, InterNetData inInterNetData, Dictionary<string, bool> FoundedUrlDic)
        {
            // 親のページの情報を保持しておく
            InterNetData ParentInterNetData = inInterNetData;

            try
            {
                Form1.LogOut.LogStringOut("Class_GetInterNetData", ParentInterNetData.PageData.Url + " の読み込み");
                bool ret = NoFormBrowser.NavigateAndWait(ParentInterNetData.PageData.Url);
                Form1.LogOut.LogStringOut("Class_GetInterNetData", "読み込み結果：" + ret.ToString());
                if (ret == true)
                {
                    Form1.LogOut.LogStringOut("Class_GetInterNetData", ParentInterNetData.PageData.Url + " の読み込み完了");
                    Form1.LogOut.LogStringOut("Class_GetInterNetData", "ドキュメントの長さ：" + NoFormBrowser.DocumentText.Length.ToString());
                    HtmlDocument doc = NoFormBrowser.Document;

                    // Title要素 title の取得
                    HtmlElementCollection Emts = doc.GetElementsByTagName("title");
                    Form1.LogOut.LogStringOut("Class_GetInterNetData", "titleタグの数" + Emts.Count);
                    foreach (HtmlElement em in Emts)
                    {
                        Form1.LogOut.LogStringOut("Class_GetInterNetData", "タイトル " + em.InnerText);
                        // With several title elements the last one wins; with none or an empty
                        // one, the URL is used as the title.
                        ParentInterNetData.PageData.Title = em.InnerText;
                    }
                    if (String.IsNullOrEmpty(ParentInterNetData.PageData.Title)) { ParentInterNetData.PageData.Title = ParentInterNetData.PageData.Url; }

                    // A要素 ahrfの取得
                    // innerText 要素1つ分のテキストを表現。
                    HtmlElementCollection Emsa = doc.GetElementsByTagName("A");
                    Form1.LogOut.LogStringOut("Class_GetInterNetData", "A タグの数" + Emsa.Count);
                    foreach (HtmlElement em in Emsa)
                    {
                        string href = em.GetAttribute("href");
                        Form1.LogOut.LogStringOut("Class_GetInterNetData", "A href " + href);
                        string innerText = em.InnerText;
                        // 既登録URLかチェックして無ければ登録する 結果に格納
                        if (!(String.IsNullOrEmpty(href) || FoundedUrlDic.ContainsKey(href)))
                        {
                            // 指定ホストのURL以外は読み込み対象としない
                            Uri TargetUri = new Uri(href);
                            // Links to other hosts are kept only when the UrlCategoryReadDiffHost
                            // setting is on; either way, only http and https schemes are kept.
                            if (TargetUri.DnsSafeHost == RootInterNetDataHostName || InitData.Dt.UrlCategoryReadDiffHost)
                            {
                                if (TargetUri.Scheme == "http" || TargetUri.Scheme == "https")
                                {
                                    InterNetData wInterNetData = new InterNetData();
                                    wInterNetData.SubDataList = new List<InterNetData>();
                                    wInterNetData.InnerImages = new List<ImageData>();
                                    wInterNetData.LinkLevel = ParentInterNetData.LinkLevel + 1;
                                    wInterNetData.PageData = new PageData("", "");
                                    wInterNetData.PageData.Url = href;
                                    string wInnerText = innerText;
                                    if (String.IsNullOrEmpty(innerText))
                                    {
                                        wInnerText = href;
                                    }
                                    wInterNetData.PageData.Title = wInnerText;

                                    ParentInterNetData.SubDataList.Add(wInterNetData);
                                    // Marked as soon as it is added, so the same link found on a
                                    // later page is not added a second time.
                                    FoundedUrlDic[href] = true;
                                }
                            }
                        }
                    }

                    // IMG要素 src,IMGの名id の取得
                    HtmlElementCollection Emsi = doc.GetElementsByTagName("img");
                    Form1.LogOut.LogStringOut("Class_GetInterNetData", "IMGタグの数" + Emsi.Count);
                    foreach (HtmlElement em in Emsi)
                    {
                        string ImageSrc = em.GetAttribute("src");
                        string ImageIdName = em.GetAttribute("alt");
                        string innerText = em.InnerText;
                        Form1.LogOut.LogStringOut("Class_GetInterNetData", "IMG_src " + ImageSrc);
                        // The source is recorded before the empty check, so an empty src is
                        // remembered once and then always skipped.
                        if (!FoundedImgDic.ContainsKey(ImageSrc))
                        {
                            FoundedImgDic[ImageSrc] = true;
                            if (!(String.IsNullOrEmpty(ImageSrc)))
                            {
                                string wInnerText = ImageIdName;
                                if (String.IsNullOrEmpty(ImageIdName))
                                {
                                    wInnerText = ImageSrc;
                                }
                                ParentInterNetData.InnerImages.Add(new ImageData(ImageSrc, wInnerText, ParentInterNetData.PageData.Url));
                            }
                        }
                    }

                }
                else
                {
                    WaitProgressBarDialog.Add2Log_listBox(ParentInterNetData.PageData.Url + " の読み込みでタイムアウトしました。");
                    Form1.LogOut.LogStringOut("Class_GetInterNetData", ParentInterNetData.PageData.Url + " の読み込みでタイムアウト");
                }

            }
            catch (Exception e)
            {
                WaitProgressBarDialog.Add2Log_listBox(ParentInterNetData.PageData.Url + " の読み込みでエラーが発生しました。");
                Form1.LogOut.LogStringOut("Class_GetInterNetData", ParentInterNetData.PageData.Url + " の読み込みでエラーが発生 ExceptMsg:" + e.ToString());
            }


            // Writes the root copy back so RootInterNetData gets the title found for the start
            // page; deeper pages are copies reached only through their parents' lists.
            if (ParentInterNetData.LinkLevel == 0)
            {
                RootInterNetData = ParentInterNetData;
            }

            return ParentInterNetData.SubDataList;
        }

    }
}
