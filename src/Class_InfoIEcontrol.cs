/*
 * Shows informational web pages in an Internet Explorer window, once at start-up and then in
 * rotation at a fixed interval. The settings struct passed to the constructor decides what is
 * shown. ShowStartUp is meant to be called once at start. ShowInterval is meant to be called
 * repeatedly and only acts when enough seconds have passed. The start-up page can block the caller
 * until its window is hidden, pumping Windows messages while it waits.
 */
using System;
using System.Windows.Forms;

namespace RensaVio
{
    /// <summary>
    /// JpgMAPの開始時と一定間隔で、
    /// 情報を表示するIEのを別スレッドで表示するクラスばい
    /// </summary>
    public partial class Class_InfoIEcontrol
    {
        public struct ControlStteing
        {
            public bool ShowStartUp;//Mapの起動時に表示する情報を表示する
            public bool WaitQuitStartUp;//Mapの起動時に表示する情報を表示し終わるまで待ちます
            public string StartUpUrl;//Mapの起動時に表示する情報のURL

            public int ShowIntervalSec;//Mapの起動時に表示する情報を表示する間隔(秒)
            public string[] IntervalUrlArray;//Mapの起動時に表示する情報へのURLの配列
        }

        private ControlStteing ControlStteingData;

        /// <summary>
        /// This stays at its default of DateTime.MinValue until the first interval display, so the
        /// first ShowInterval call always finds the interval elapsed and shows a page at once.
        /// </summary>
        private DateTime LastShownTime;

        /// <summary>
        /// Iex毎にイベント操作しないかんくなることば回避するために
        /// 常にIE画面は通常のIEと同じようにできるようインスタンスは1つで運用したいとやね
        /// </summary>
        private SHDocVw.InternetExplorer Ie;
        private bool IeExist;

        //表示するURLのカウンタ
        private int IntervalUrlArrayCount;

        public Class_InfoIEcontrol(ControlStteing inControlStteingData)
        {
            ControlStteingData = inControlStteingData;

            IeExist = false;

            IntervalUrlArrayCount = 0;
        }

        public void ShowStartUp()
        {
            if (ControlStteingData.ShowStartUp)
            {
                if (ControlStteingData.WaitQuitStartUp)
                {
                    ShowWaitQuit(ControlStteingData.StartUpUrl);
                }
                else
                {
                    ShowIE(ControlStteingData.StartUpUrl);
                }
            }
        }


        public void ShowInterval()
        {
            // A zero or negative interval turns rotation off; otherwise IntervalUrlArray must hold
            // at least one URL. With three URLs the counter goes 0, 1, 2 and then wraps back to 0.
            if (ControlStteingData.ShowIntervalSec > 0)
            {
                DateTime Now = DateTime.Now;
                double execSec = (Now - this.LastShownTime).TotalSeconds;
                if (execSec >= ControlStteingData.ShowIntervalSec)
                {
                    this.LastShownTime = DateTime.Now;
                    string showUrl = ControlStteingData.IntervalUrlArray[IntervalUrlArrayCount];
                    IntervalUrlArrayCount++;
                    if (IntervalUrlArrayCount >= ControlStteingData.IntervalUrlArray.Length)
                    {
                        IntervalUrlArrayCount = 0;
                    }
                    ShowIE(showUrl);
                }
            }
        }

        private void ShowWaitQuit(string url)
        {
            try
            {
                SHDocVw.InternetExplorer Ie = ShowIE(url);

                try
                {
                    // Polls the window's Visible flag, pausing 1 ms and calling DoEvents so the
                    // form keeps handling messages while the caller waits. An error while polling
                    // is logged separately from an error raised while opening the page.
                    while (Ie.Visible)
                    {
                        //特定Form表示中に1ミリ秒待つ
                        Class_BrowserManger.DoPause(1);

                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                catch (Exception er)
                {
                    Form1.LogOut.LogStringOut(this.ToString(), "指定ページの終了待ちでエラー ExceptMsg:" + er.ToString());
                }
            }
            catch (Exception er)
            {
                Form1.LogOut.LogStringOut(this.ToString(), "指定ページの表示でエラー ExceptMsg:" + er.ToString());
            }
        }

        /// <summary>
        /// IEコントロールが閉じられた時の動きのとこばい
        /// </summary>
        private void ie_OnQuit()
        {
            // Clears the flag that records the IE window as open.
            IeExist = false;
        }
    }
}
