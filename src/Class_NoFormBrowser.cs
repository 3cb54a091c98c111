/*
 * Loads a page in a WebBrowser control with no visible form and waits for it to finish.
 * NavigateAndWait starts a navigation, then keeps pumping Windows messages until
 * OnDocumentCompleted sets Loaded or the timeout runs out. Requests to open new windows are
 * cancelled so that every page stays in this control.
 */
using System;
using System.Windows.Forms;

namespace RensaVio
{
    public class class_NoFormBrowser : WebBrowser
    {
        private bool Loaded;
        private TimeSpan timeout;

        public class_NoFormBrowser(int inReadTimeOutSec,
            bool inScriptErrorsSuppressed)
        {
            timeout = new TimeSpan(0, 0, inReadTimeOutSec);
            ScriptErrorsSuppressed =   inScriptErrorsSuppressed;
        }

        protected override void OnDocumentCompleted(
            WebBrowserDocumentCompletedEventArgs e)
        {
            // Each frame raises its own DocumentCompleted, so only the event whose Url matches the
            // control's current Url counts as the whole page being loaded.
            if (e.Url == Url)
            {
                Loaded = true;
            }
        }


        protected override void OnNewWindow(System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
        }

        public bool NavigateAndWait(string url)
        {
            bool b = true;

            // Loaded must be cleared before Navigate, or a flag left over from the last page would
            // end the wait at once.
            Loaded = false;
            DateTime start = DateTime.Now;

            Navigate(url);

        Class_BrowserManger.DoPause(1);
        
        while (!Loaded)
        {
                // The timeout counts from before Navigate. With inReadTimeOutSec = 30, the method
                // returns false once 30 seconds have passed without a matching DocumentCompleted.
                if (DateTime.Now - start > timeout)
            {
                b = false;
                break;
            }

            // Without DoEvents, this thread would never process the messages that raise
            // DocumentCompleted.
            System.Windows.Forms.Application.DoEvents();
            Class_BrowserManger.DoPause(1);
        }
            return b;
        }
    }
}
