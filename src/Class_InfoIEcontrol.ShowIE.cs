/*
 * Opens a URL in one Internet Explorer automation window shared by every call: the window is
 * created and hooked to ie_OnQuit only while IeExist is false, then shown and navigated.
 */
namespace RensaVio
{
    public partial class Class_InfoIEcontrol
    {
        /// <summary>
        /// 指定URLをIEで表示するばい（IEのインスタンスは1つを使い回す）
        /// </summary>
        private SHDocVw.InternetExplorer ShowIE(string url)
        {
            if (!IeExist)
            {
                Ie = new SHDocVw.InternetExplorer();
                Ie.OnQuit += new SHDocVw.DWebBrowserEvents2_OnQuitEventHandler(ie_OnQuit);
                IeExist = true;
            }
            object URL = url;
            // Navigate2 takes each argument as a ref object, so unused options go in as null
            // locals.
            object Flags = null;
            object TargetFrameName = null;
            object PostData = null;
            object Headers = null;
            Ie.Visible = true;
            Ie.Navigate2(ref URL, ref Flags, ref TargetFrameName, ref PostData, ref Headers);
            return Ie;
        }
    }
}
