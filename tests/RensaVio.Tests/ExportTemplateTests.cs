/*
 * Drives the export and print template dialog the way a user would, and runs Class_ExportProcess
 * directly, then checks the HTML, copied images and kept settings. MessageCatcher runs on the UI
 * thread through a Windows Forms timer, so message boxes opened during the dialog or an export are
 * closed and their texts collected instead of blocking the test. RunDialog fills the controls in
 * the Shown handler, presses the run button and makes sure ShowDialog returns. Photos builds the
 * Class_FileManager input, creating any missing JPEG but keeping files a test prepared.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace RensaVio.Tests
{
    public class ExportTemplateTests
    {
        /// <summary>Closes every message box shown on this thread and keeps its text.</summary>
        internal sealed class MessageCatcher : IDisposable
        {
            public readonly List<string> Messages = new List<string>();
            /// <summary>
            /// A Windows Forms timer ticks through the message loop, which keeps running inside a
            /// modal message box, so the tick can find and close it.
            /// </summary>
            private readonly Timer timer = new Timer();

            public MessageCatcher()
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        // The type name and private field belong to the runtime's message box
                        // form; without the field the window caption is kept.
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                            Messages.Add(text != null ? (string)text.GetValue(f) : f.Text);
                            // Returning after one close avoids changing OpenForms while it is
                            // enumerated; a further box is caught on a later tick, 100 ms on.
                            f.Close();
                            return;
                        }
                    }
                };
                timer.Start();
            }

            public void Dispose()
            {
                // Stops the timer so later tests are not affected.
                timer.Dispose();
            }
        }

        private static Class_FileManager Photos(string dir, params string[] names)
        {
            Class_FileJpgInfo[] infos = new Class_FileJpgInfo[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                string path = Path.Combine(dir, names[i]);
                // Existing files are kept, so a test can prepare one with EXIF before listing it.
                if (!File.Exists(path))
                {
                    TestEnv.MakeJpeg(path);
                }
                infos[i] = new Class_FileJpgInfo(path, Form1.InitData);
            }
            return new Class_FileManager(infos);
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls too; a missing name throws IndexOutOfRangeException.
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>Opens the dialog as the menu does, fills it once shown and presses its run button.</summary>
        private static DialogResult RunDialog(Form_SetExportAndPrintTemplate.enum_FormTarget target, Class_FileManager fm, Action<Form> fill)
        {
            using (Form_SetExportAndPrintTemplate dlg = new Form_SetExportAndPrintTemplate(null, target, fm))
            {
                // Shown fires once the modal loop runs, so controls exist and message boxes from
                // the run can be caught.
                dlg.Shown += delegate
                {
                    fill(dlg);
                    Find<Button>(dlg, "button_Excute").PerformClick();
                    // If the run button did not set a result, for example when validation stopped
                    // it, closing ends ShowDialog with Cancel instead of waiting forever.
                    if (dlg.DialogResult == DialogResult.None)
                    {
                        dlg.Close();
                    }
                };
                return dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Settings for calling Class_ExportProcess without the dialog: an empty data list, sort by
        /// file name, and the given copy mode and size limit.
        /// </summary>
        private static Form_SetExportAndPrintTemplate.ExportTemplate Settings(Form_SetExportAndPrintTemplate.enumImageCopy copy, int w = 640, int h = 480)
        {
            Form_SetExportAndPrintTemplate.ExportTemplate data = new Form_SetExportAndPrintTemplate.ExportTemplate();
            data.Title = "t";
            data.RespectiveDataList = new List<Form_SetExportAndPrintTemplate.RespectiveData>();
            data.SortType = Class_FileManager.EnumSortType.FileName;
            data.ImageCopyType = copy;
            data.CopyImgaeWidth = w;
            data.CopyImgaeHeight = h;
            return data;
        }

        [Fact]
        public void Export_ThroughDialog_ListsPhotosAndCopiesImages()
        {
            TestEnv.Init();
            string photos = TestEnv.NewDir("export_photos");
            Class_FileManager fm = Photos(photos, "a.jpg", "b.jpg");
            string outFile = Path.Combine(TestEnv.NewDir("export_out"), "index.html");

            using (new MessageCatcher())
            {
                DialogResult result = RunDialog(Form_SetExportAndPrintTemplate.enum_FormTarget.Export, fm, dlg =>
                {
                    Find<TextBox>(dlg, "textBox_Title").Text = "春の旅行";
                    // Row 0, column 1 is where the template's editable value is typed.
                    Find<DataGridView>(dlg, "dataGridView_ModifiableData").Rows[0].Cells[1].Value = "川沿いを歩きました";
                    Find<RadioButton>(dlg, "radioButton_Copy").Checked = true;
                    Find<TextBox>(dlg, "textBox_OutFile").Text = outFile;
                });
                Assert.Equal(DialogResult.OK, result);
            }

            string html = File.ReadAllText(outFile);
            Assert.Contains("<h1>春の旅行</h1>", html);
            Assert.Contains("<p>川沿いを歩きました</p>", html);
            Assert.Contains("<img src=\"images/a.jpg\" alt=\"a.jpg\">", html);
            Assert.Contains("<img src=\"images/b.jpg\" alt=\"b.jpg\">", html);
            // Copy mode copies images byte for byte into an images folder beside the output file.
            Assert.Equal(File.ReadAllBytes(Path.Combine(photos, "b.jpg")), File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(outFile), "images", "b.jpg")));
            // the settings are kept for that template
            Form_SetExportAndPrintTemplate.ExportTemplate kept = Form1.InitData.Dt.ExportTemplateArray[0];
            Assert.Equal("photo_list.xml", kept.TemplateFileName);
            Assert.Equal("春の旅行", kept.Title);
            Assert.Equal(Form_SetExportAndPrintTemplate.enumImageCopy.Copy, kept.ImageCopyType);
        }

        [Fact]
        public void TemplatePrint_WritesTheFilledTemplateToTheTempFile()
        {
            TestEnv.Init();
            string temp = Path.Combine(Form1.CheckOs.InitSaveDir, "temp");
            // Old print files are removed so Assert.Single only sees this run's output.
            foreach (string old in Directory.GetFiles(temp, Form1.InitData.Dt.TempFileHead_TemplatePrint + "*"))
            {
                File.Delete(old);
            }
            Class_FileManager fm = Photos(TestEnv.NewDir("print_photos"), "p.jpg");
            // The returned log file receives each path the opener is given.
            string opened = TestEnv.LoggingXdgOpen();

            using (new MessageCatcher())
            {
                DialogResult result = RunDialog(Form_SetExportAndPrintTemplate.enum_FormTarget.Print, fm, dlg =>
                {
                    Find<TextBox>(dlg, "textBox_Title").Text = "印刷テスト";
                });
                Assert.Equal(DialogResult.OK, result);
            }

            string[] printed = Directory.GetFiles(temp, Form1.InitData.Dt.TempFileHead_TemplatePrint + "*.html");
            Assert.Single(printed);
            // The log may appear after the dialog returns, so wait up to 50 x 100 ms = 5 s.
            for (int i = 0; i < 50 && !File.Exists(opened); i++) System.Threading.Thread.Sleep(100);
            // The printed HTML is handed to the opener once, followed by a newline.
            Assert.Equal(printed[0] + "\n", File.ReadAllText(opened));
            string html = File.ReadAllText(printed[0]);
            Assert.Contains("<h2>印刷テスト</h2>", html);
            Assert.Contains("<td>1</td>", html);
            Assert.Contains("<td>p.jpg</td>", html);
        }

        /// <summary>
        /// Case 1 has no RensaVioContent element and case 2 content holding only plain HTML; both
        /// show a message and write nothing. Case 3 names unknown data: it is reported, yet the
        /// export runs, leaving the element empty and adding the exporter text.
        /// </summary>
        [Theory]
        [InlineData("<T><Other/></T>", "RensaVioContent タグが見つかりませんでした", null)]
        [InlineData("<T><RensaVioContent><![CDATA[<p>x</p>]]></RensaVioContent></T>", "一つ以上は必ず必要です", null)]
        [InlineData("<T><RensaVioContent><![CDATA[<p><RensaVioModifiableData Name=\"欄\"></RensaVioModifiableData></p><RensaVioExporter Kind=\"Text\"></RensaVioExporter>]]></RensaVioContent></T>", "欄 は不明です", "<p></p>Exported by")]
        public void Export_TemplateRules(string template, string message, string output)
        {
            TestEnv.Init();
            string dir = TestEnv.NewDir("export_rules");
            string templatePath = Path.Combine(dir, "t.xml");
            File.WriteAllText(templatePath, template);
            string outFile = Path.Combine(dir, "out.html");

            using (MessageCatcher catcher = new MessageCatcher())
            {
                // The constructor performs the export; the settings carry an empty data list.
                new Class_ExportProcess(templatePath, outFile, Encoding.UTF8, Settings(Form_SetExportAndPrintTemplate.enumImageCopy.NoCopy), Photos(dir, "a.jpg"));
                Assert.Contains(catcher.Messages, m => m.Contains(message));
            }
            if (output == null)
            {
                Assert.False(File.Exists(outFile));
            }
            else
            {
                // Output begins with the emptied paragraph followed by the exporter credit.
                Assert.StartsWith(output, File.ReadAllText(outFile));
            }
        }

        [Fact]
        public void Export_ReduceCopy_ShrinksOnlyLargerImagesAndKeepsExif()
        {
            TestEnv.Init();
            string dir = TestEnv.NewDir("export_reduce");
            DateTime take = new DateTime(2012, 4, 1, 9, 30, 0);
            string plain = TestEnv.MakeJpeg(Path.Combine(dir, "plain.jpg"), 800, 600);
            byte[] exif = null;
            // big.jpg gets an EXIF date so the test can see EXIF survive the reduction.
            Assert.True(Class_BitmapFileCont.GetDataTakeDateTimeModifiedExif(ref exif, plain, take));
            Assert.True(Class_BitmapFileCont.ReplaceExif(plain, Path.Combine(dir, "big.jpg"), exif));
            File.Delete(plain);
            TestEnv.MakeJpeg(Path.Combine(dir, "small.jpg"), 200, 100);
            string outDir = TestEnv.NewDir("export_reduce_out");
            // Uses the shipped photo_list.xml from the program's system template folder.
            string templatePath = Path.Combine(Form1.CheckOs.curDir, Form_SetExportAndPrintTemplate.SystemTemplateDir, "photo_list.xml");

            using (new MessageCatcher())
            {
                new Class_ExportProcess(templatePath, Path.Combine(outDir, "index.html"), Encoding.UTF8,
                    Settings(Form_SetExportAndPrintTemplate.enumImageCopy.ReduceCopy, 400, 400), Photos(dir, "big.jpg", "small.jpg"));
            }

            string big = Path.Combine(outDir, "images", "big.jpg");
            using (Image img = Image.FromFile(big))
            {
                // 800x600 limited to 400x400 is scaled by 0.5 on both sides, keeping the aspect
                // ratio, to 400x300.
                Assert.Equal(new Size(400, 300), img.Size);
            }
            Assert.Equal(take, new Class_FileJpgInfo(big, Form1.InitData).JpgInfo.TakeDate);
            // small.jpg (200x100) already fits, so it is copied unchanged.
            Assert.Equal(File.ReadAllBytes(Path.Combine(dir, "small.jpg")), File.ReadAllBytes(Path.Combine(outDir, "images", "small.jpg")));
            Assert.Contains("images/big.jpg", File.ReadAllText(Path.Combine(outDir, "index.html")));
        }
    }
}
