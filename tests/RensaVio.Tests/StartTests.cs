using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace RensaVio.Tests
{
    /// <summary>
    /// The program as a user starts it (README): the stand-in web server reached through http_proxy,
    /// the /P option, MONO_IOMAP=all, under the test's X display with a window manager.
    /// </summary>
    public class StartTests
    {
        internal static string Run(string file, string args)
        {
            Process p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }

        private static bool WaitFor(Func<bool> done, int seconds)
        {
            for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(500))
            {
                if (done()) return true;
            }
            return false;
        }

        [Fact]
        public void StartShowsMainWindowAndClosingSavesSettingsAndCache()
        {
            string dir = TestEnv.NewDir("start");
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string sub in new[] { "init", "address", "info", "temp" })
            {
                Directory.CreateDirectory(Path.Combine(dir, sub));
            }
            File.Copy(Path.Combine(bin, "init", "wait.gif"), Path.Combine(dir, "init", "wait.gif"));
            string photos = Path.Combine(dir, "photos");
            Directory.CreateDirectory(photos);
            TestEnv.MakeJpeg(Path.Combine(photos, "a.jpg"));
            File.WriteAllText(Path.Combine(dir, "init", "init.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><Class_InitData><NavigateTimeOutSec>3</NavigateTimeOutSec>"
                + "<StartFolderPath>" + photos + "</StartFolderPath></Class_InitData>");
            string stubs = Path.GetFullPath(Path.Combine(bin, "..", "..", "..", "..", "..", "stubs"));
            int port = 18000 + new Random().Next(1000);
            Process server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(stubs, "webserver.py") + "\" " + port) { UseShellExecute = false });
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "RensaVio.exe") + "\" /P") { UseShellExecute = false, WorkingDirectory = dir };
                psi.EnvironmentVariables["http_proxy"] = "http://127.0.0.1:" + port;
                psi.EnvironmentVariables["MONO_IOMAP"] = "all";
                // first closed while the start still waits for the map page, then once the start folder
                // is listed; -F closes only the window with this full title, not other tests' ("RensaVio:...")
                foreach (string title in new[] { Class_InitData.realName, "photos - " + Class_InitData.realName })
                {
                    Process app = Process.Start(psi);

                    // The browser check warns once (no Internet Explorer here); OK goes on with the start.
                    Assert.True(WaitFor(() => Run("wmctrl", "-l").Contains("実行環境チェック"), 90), "browser check");
                    Run("wmctrl", "-a 実行環境チェック");
                    Thread.Sleep(500);
                    Run("xdotool", "key Return");
                    Assert.True(WaitFor(() => { Run("wmctrl", "-F -c \"" + title + "\""); return app.WaitForExit(0); }, 90), "exit after closing " + title);
                    Assert.Equal(0, app.ExitCode);
                }
                Assert.Contains("<NavigateTimeOutSec>3</NavigateTimeOutSec>", File.ReadAllText(Path.Combine(dir, "init", "init.xml")));
                Assert.NotEmpty(Directory.GetFiles(Path.Combine(dir, "info")));
            }
            finally
            {
                server.Kill();
            }
        }
    }
}
