/*
 * Drives small windows of the program directly, without starting the whole application. Calls that
 * block until a window is answered are run with WinForms timers whose ticks click buttons or close
 * message boxes. Most tests call TestEnv.Init first so that Form1's shared statics and the data
 * folder exist. The KML and licence tests change those statics: one clears the KML list before it
 * checks it, the other restores the key afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RensaVio.Tests
{
    /// <summary>
    /// The small forms and classes: progress window, key help, internet-shortcut reader, folder property, licence key dialog.
    /// </summary>
    public class SmallFormsTests
    {
        /// <summary>
        /// Looks up only non-public instance methods of the object's runtime type; an exception
        /// thrown inside the method comes back wrapped in TargetInvocationException.
        /// </summary>
        internal static object CallPrivate(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        [Fact]
        public void PasteLoopStopsWhenProgressWindowIsAborted()
        {
            string src = TestEnv.NewDir("src");
            string dest = TestEnv.NewDir("dest");
            // Twenty files give the copy loop enough steps for the 10 ms timer to abort it partway
            // through.
            string[] files = Enumerable.Range(0, 20).Select(i => Path.Combine(src, "f" + i + ".txt")).ToArray();
            foreach (string f in files)
            {
                File.WriteAllText(f, "x");
            }
            // as the list's コピー menu puts files on the clipboard
            IDataObject data = new DataObject(DataFormats.FileDrop, files);
            // The drop effect is a four-byte little-endian value: Copy | Link is 1 | 4 = 5, so it
            // sits in the first byte.
            data.SetData("Preferred DropEffect", new MemoryStream(new byte[] { (byte)(DragDropEffects.Copy | DragDropEffects.Link), 0, 0, 0 }));
            Clipboard.SetDataObject(data);

            using (Form1 form1 = TestEnv.NewForm1())
            using (Timer timer = new Timer { Interval = 10 })
            {
                string subMsgAtMessage = null;
                Form_WaitProgressBar bar = null;
                // presses 中断 as soon as the window is up, and answers the message box that follows
                timer.Tick += (s, e) =>
                {
                    // The open forms are copied with ToList because closing a form inside the loop
                    // changes Application.OpenForms.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f is Form_WaitProgressBar)
                        {
                            bar = (Form_WaitProgressBar)f;
                            // IsAborting keeps later ticks from clicking the abort button again
                            // while the window is still winding down.
                            if (!bar.IsAborting)
                            {
                                ((Button)bar.Controls["button_Abort"]).PerformClick();
                            }
                        }
                        else if (!(f is Form1))
                        {
                            // Any other window is taken to be the message box that follows the
                            // abort, and the progress window's sub-message is captured at that
                            // moment.
                            subMsgAtMessage = bar == null ? null : bar.SubMsg;
                            f.Close();
                        }
                    }
                };
                timer.Start();
                CallPrivate(form1, "PasteFiles", dest);
                timer.Stop();

                int copied = Directory.GetFiles(dest).Length;
                // Any count from 1 to 19 shows the loop both started and stopped early.
                Assert.InRange(copied, 1, files.Length - 1);
                Assert.Equal("コピーが中断しました。", subMsgAtMessage);
                Assert.True(bar.IsDisposed);
                Assert.True(form1.Enabled);
            }
        }

        [Fact]
        public void LogWaitReturnsAtOnceWithoutLogAndWaitsForOkWithLog()
        {
            using (Form_WaitProgressBar bar = new Form_WaitProgressBar())
            using (Timer timer = new Timer { Interval = 10 })
            {
                bar.Show();
                // The log is empty here, so this call must return at once; the timer has not
                // started yet, so a wait would hang the test.
                bar.WaitLogDispOK();
                Assert.False(bar.label_LogDisp.Visible);

                bar.Add2Log_listBox("http://www.example.com/ の読み込みでタイムアウトしました。");
                int ticks = 0;
                timer.Tick += (s, e) =>
                {
                    // On the third tick OK is clicked, which ends the second wait; ticks >= 3
                    // below proves that the call did wait.
                    if (++ticks == 3)
                    {
                        ((Button)bar.Controls["button_LogOK"]).PerformClick();
                    }
                };
                timer.Start();
                bar.WaitLogDispOK();
                Assert.True(ticks >= 3);
                Assert.True(bar.label_LogDisp.Visible);
                // OK ends the wait but leaves the window open.
                Assert.False(bar.IsDisposed);
            }
        }

        [Fact]
        public void KeyHelpListsKeysOfTheModeAndClosingLetsHOpenItAgain()
        {
            TestEnv.Init();
            string jpg = TestEnv.MakeJpeg(Path.Combine(TestEnv.NewDir("enlarge"), "p.jpg"));
            using (Form_PictureEnlarge parent = new Form_PictureEnlarge(new Class_FileJpgInfo(jpg, Form1.InitData)))
            {
                // what key H does (KeyDownProcess_Excute needs Form.ActiveForm, null without a window manager)
                Form_KeyMenu_Form_PictureEnlarge menu = new Form_KeyMenu_Form_PictureEnlarge(parent);
                menu.Show();
                // KeyMenuShow is set by hand, as key H would set it; closing the menu must clear
                // it.
                parent.KeyMenuShow = true;

                string[] keys = ((ListView)menu.Controls["listView_KeyMenu"]).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                Assert.Contains("L", keys);
                // L must be listed and Home must not be, so the list holds only the keys of this
                // mode.
                Assert.DoesNotContain("Home", keys);

                menu.Close();
                Assert.False(parent.KeyMenuShow);
            }
        }

        [Fact]
        public void InternetShortcutGivesItsUrl()
        {
            string dir = TestEnv.NewDir("url");
            string url = Path.Combine(dir, "page.url");
            // The first URL= belongs to another section, and the real key is lower case with
            // spaces around '='. The reader must therefore use the InternetShortcut section, match
            // the key loosely and trim the value.
            File.WriteAllText(url, "[Other]\r\nURL=http://wrong.example/\r\n[InternetShortcut]\r\nIDList=\r\nurl = http://www.example.com/a?b=1\r\n");
            TestEnv.Init();
            // GetInetShortCutUrl uses no instance state, so an unconstructed Form1 will do
            Form1 form1 = (Form1)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(Form1));
            // No constructor ran, so the finalizer is suppressed and never runs on the unset-up
            // form.
            GC.SuppressFinalize(form1);
            Assert.Equal("http://www.example.com/a?b=1", CallPrivate(form1, "GetInetShortCutUrl", url));
            // unreadable → "" (logged), as openInetShortCut expects
            Assert.Equal("", CallPrivate(form1, "GetInetShortCutUrl", Path.Combine(dir, "missing.url")));
        }

        [Fact]
        public void DirPropertyCountsFilesFoldersAndSize()
        {
            TestEnv.Init();
            string dir = TestEnv.NewDir("prop");
            File.WriteAllText(Path.Combine(dir, "a.txt"), "abc");
            Directory.CreateDirectory(Path.Combine(dir, "sub", "sub2"));
            File.WriteAllText(Path.Combine(dir, "sub", "b.txt"), "12345");

            using (Form_DirProperty form = new Form_DirProperty(dir))
            {
                // a.txt has 3 bytes and sub/b.txt has 5, so the size is 8. The counts reach into
                // subfolders: two files (a.txt, b.txt) and two folders (sub, sub2).
                Assert.Equal("8バイト", form.Controls.Find("label_DirSize", true)[0].Text);
                Assert.Equal("ファイル数 2、フォルダ数 2", form.Controls.Find("label_DirContents", true)[0].Text);
                Assert.Equal("prop", form.Controls.Find("textBox_DirName", true)[0].Text);
            }
            // Form1.ListOpenDropAndStatus.cs's catch relies on this to show no dialog for a vanished folder
            Assert.Throws<DirectoryNotFoundException>(() => new Form_DirProperty(Path.Combine(dir, "none")));
        }

        [Fact]
        public void KmlListKeepsNoRefusedRowAfterCancel()
        {
            TestEnv.Init();
            // Cleared first, so the closing Assert.Empty sees only what this dialog could have
            // added.
            Form1.InitData.Dt.kmlDataArray.Clear();
            using (Form_SetFavoriteKml form = new Form_SetFavoriteKml { KmlUrl_History = new System.Collections.Generic.List<string>() })
            using (Timer timer = new Timer { Interval = 100 })
            {
                int step = 0;
                timer.Tick += (s, e) =>
                {
                    // A message box is found by type name and closed first, so each tick either
                    // dismisses a box or takes one step.
                    Form message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (message != null) { message.Close(); return; }
                    // The first tick without a box adds an ftp row and presses OK; any later one
                    // presses Cancel.
                    if (step++ == 0)
                    {
                        // a URL typed into the list, then OK: refused, and the dialog stays open
                        ((DataGridView)form.Controls.Find("FavoriteKml_dataGridView", true)[0]).Rows.Add(true, "bad", "ftp://bad.example/k.kml");
                        // not inside the tick: Mono fires no tick while one runs, and OK's message box waits
                        form.BeginInvoke((Action)((Button)form.Controls.Find("OK_button", true)[0]).PerformClick);
                    }
                    else
                    {
                        form.BeginInvoke((Action)((Button)form.Controls.Find("Cancel_button", true)[0]).PerformClick);
                    }
                };
                timer.Start();
                // Only Cancel ends the dialog, since the refused OK leaves it open; step >= 2
                // shows Cancel came from the timer.
                Assert.NotEqual(DialogResult.OK, form.ShowDialog());
                Assert.True(step >= 2);
            }
            // The refused row must not reach the stored KML list.
            Assert.Empty(Form1.InitData.Dt.kmlDataArray);
        }

        [Fact]
        public void LicenseDialogStoresTypedKeyAndRefusesShortOne()
        {
            TestEnv.Init();
            // The shared key array is saved here and restored in finally, so later tests see the
            // value they had before.
            string[] before = Form1.InitData.Dt.LicenseKeyArray;
            try
            {
                Form1.InitData.Dt.LicenseKeyArray = null;
                using (Form_LicenseKeyInput form = new Form_LicenseKeyInput(Form1.InitData, null))
                {
                    form.Show();
                    Button ok = (Button)form.Controls["button_OK"];
                    // The fourth part has only three characters, so OK must refuse it: the button
                    // turns disabled and nothing is stored. Four characters then store all parts
                    // in order.
                    string[] typed = { "AB12", "CD34", "EF56", "GH7" };
                    for (int i = 0; i < 4; i++)
                    {
                        form.Controls["textBox_Key" + (i + 1)].Text = typed[i];
                    }
                    ok.PerformClick();
                    Assert.False(ok.Enabled);
                    Assert.Null(Form1.InitData.Dt.LicenseKeyArray);

                    form.Controls["textBox_Key4"].Text = "GH78";
                    ok.PerformClick();
                    Assert.Equal(new[] { "AB12", "CD34", "EF56", "GH78" }, Form1.InitData.Dt.LicenseKeyArray);
                }
            }
            finally
            {
                Form1.InitData.Dt.LicenseKeyArray = before;
            }
        }
    }
}
