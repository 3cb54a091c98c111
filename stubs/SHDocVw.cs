// Stand-in for Internet Explorer's automation classes (SHDocVw, a Windows COM library that does not
// exist under Mono). InternetExplorer hands the page to the desktop's browser through the program's
// ShellOpen (xdg-open under Mono, which cannot shell-open a URL); a POST body cannot be handed on and
// is dropped. The window it opens is not this object's, so Visible falls back to false once the page
// is handed on.
namespace SHDocVw
{
    using System;

    public interface IWebBrowserApp
    {
    }

    public interface IWebBrowser
    {
    }

    public class InternetExplorer
    {
        public event DWebBrowserEvents2_OnQuitEventHandler OnQuit;

        public bool Visible { get; set; }

        public void Navigate2(ref object URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
        {
            try
            {
                RensaVio.Class_EtcLib.ShellOpen(Convert.ToString(URL));
            }
            catch (System.ComponentModel.Win32Exception er)
            {
                Console.Error.WriteLine("InternetExplorer stand-in: " + URL + ": " + er.Message);
            }
            finally
            {
                this.Visible = false;
                if (this.OnQuit != null)
                {
                    this.OnQuit();
                }
            }
        }
    }
}
