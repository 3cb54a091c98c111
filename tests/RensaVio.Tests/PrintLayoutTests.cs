/*
 * Tests the print preview, its layout dialog and the layout text editor by building real forms
 * around a generated test JPEG and reading back the layout rectangles and the printed page.
 * Preview makes the photo (optionally with EXIF capture time and position) and opens the preview,
 * and the other tests read its PrintLayoutData. Layout drives the modal layout dialog from a
 * polling timer. PrintPage renders one page through the preview's own print document so At can
 * sample its pixels. The tests change shared settings in Form1.InitData, and one of them restores
 * the array it alters.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

#pragma warning disable CS1690 // struct fields of forms are read in place

namespace RensaVio.Tests
{
    /// <summary>
    /// Print preview (Form_PrintPreview), its layout dialog (Form_Layout_Form_PrintPreview) and the
    /// layout's text editor (FormTextEdit).
    /// Needs a printer (CUPS with cups-pdf gives "PDF"); the preview refuses to open without one.
    /// </summary>
    public class PrintLayoutTests
    {
        private static Form_PrintPreview Preview(int w, int h, bool position = false, string title = "タイトル")
        {
            TestEnv.Init();
            // Short navigation timeout and no capture wait keep the preview from stalling on pages
            // that never load in the test environment.
            Form1.InitData.Dt.NavigateTimeOutSec = 1;
            Form1.InitData.Dt.MapPrintCaptureWaitMilSec = 0;
            string path = TestEnv.MakeJpeg(Path.Combine(TestEnv.NewDir("print"), "p.jpg"), w, h);
            if (position)
            {
                byte[] exif = null;
                // Builds EXIF bytes carrying a capture time and a WGS84 position at 35.5, 139.75.
                // The position tests and the capture-date format test rely on these values.
                Assert.True(Class_BitmapFileCont.GetDataModifiedExif(ref exif, path, new DateTime(2008, 5, 3, 14, 5, 6), 1, 35.5, 139.75, "WGS84", "Unknown", -999));
                string plain = path + ".plain.jpg";
                // The plain photo is moved aside so ReplaceExif can write the EXIF-carrying copy
                // under the original name that info and the preview open.
                File.Move(path, plain);
                Assert.True(Class_BitmapFileCont.ReplaceExif(plain, path, exif));
            }
            Class_FileJpgInfo info = new Class_FileJpgInfo(path, Form1.InitData);
            info.JpgInfo.PrintData.PrintTitle = title;
            Form_PrintPreview preview = new Form_PrintPreview(Image.FromFile(path), info);
            Assert.NotNull(preview.PrintLayoutData.Title.PrintFont); // no printer error: the layout was built
            return preview;
        }

        /// <summary>Runs the preview's 印刷レイアウト button; <paramref name="act"/> works the dialog, then OK.</summary>
        private static void Layout(Form_PrintPreview preview, Action<Form_Layout_Form_PrintPreview> act)
        {
            Exception error = null;
            // Started before the toolbar click because the click does not return until the dialog
            // closes. The tick runs on the UI thread while the dialog is up and finds it among the
            // open forms.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    Form_Layout_Form_PrintPreview dialog = f as Form_Layout_Form_PrintPreview;
                    if (dialog != null && dialog.Visible)
                    {
                        timer.Stop();
                        // A failure inside act is only stored, so OK is still clicked, the dialog
                        // closes and the click can return. The stored error is rethrown
                        // afterwards.
                        try { act(dialog); } catch (Exception ex) { error = ex; }
                        Ctl<Button>(dialog, "OK_button").PerformClick();
                        return;
                    }
                }
            };
            timer.Start();
            ToolStrip bar = Ctl<ToolStrip>(preview, "toolStrip1");
            bar.Items["Layout_toolStripButton"].PerformClick();
            // Dispose also stops the timer if no dialog was ever found. The tick stops it once a
            // dialog is handled, so it fires at most once per dialog.
            timer.Dispose();
            if (error != null) throw error;
        }

        private static T Ctl<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls and takes the first match. An unknown name throws
            // IndexOutOfRangeException instead of returning null.
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>Shows the button's tab (PerformClick ignores hidden buttons) and clicks it.</summary>
        private static void Click(Form_Layout_Form_PrintPreview d, string button)
        {
            Button b = Ctl<Button>(d, button);
            // The cast assumes the button sits directly on a tab page. A button inside a nested
            // panel would throw InvalidCastException here.
            Ctl<TabControl>(d, "Layout_tabControl").SelectedTab = (TabPage)b.Parent;
            Assert.True(b.Enabled, button);
            b.PerformClick();
        }

        /// <summary>Prints through the preview's own PrintPage handler into a preview controller; returns the page.</summary>
        private static Bitmap PrintPage(Form_PrintPreview preview)
        {
            PreviewPrintController controller = new PreviewPrintController();
            // A PreviewPrintController renders pages to images instead of sending them to the
            // printer, while the PrintPage handler of the preview still does the drawing.
            preview.printDoc.PrintController = controller;
            preview.printDoc.Print();
            PreviewPageInfo[] pages = controller.GetPreviewPageInfo();
            Assert.Single(pages);
            return new Bitmap(pages[0].Image);
        }

        private static Color At(Bitmap page, Form_PrintPreview preview, Point p)
        {
            // Converts layout coordinates to page pixels. For example, if the paper is 827 wide
            // and the rendered page is 1654 pixels wide, the scale is 2, so layout point (100, 50)
            // is read from pixel (200, 100).
            double scale = (double)page.Width / preview.PrintLayoutData.Paper.Width;
            return page.GetPixel((int)(p.X * scale), (int)(p.Y * scale));
        }

        private static Point Centre(Rectangle r) { return new Point(r.X + r.Width / 2, r.Y + r.Height / 2); }

        [Fact]
        public void PrintJob_PhotoAndTitleArePrintedWhereLaidOut()
        {
            // Mono's PreviewPrintController draws every page portrait (a real printer turns
            // landscape pages), so the printed page is checked with a tall photo.
            Form_PrintPreview preview = Preview(300, 400);
            Form_PrintPreview.PrintLayout layout = preview.PrintLayoutData;
            Assert.False(preview.printDoc.DefaultPageSettings.Landscape); // a tall photo prints portrait
            Rectangle photo = layout.Photo.PhotoPrintArea;
            Assert.True(photo.Width > 0 && photo.Height > 0);

            Bitmap page = PrintPage(preview);
            // The test photo: orange top-left quarter, steel blue elsewhere.
            Color orange = At(page, preview, new Point(photo.X + photo.Width / 4, photo.Y + photo.Height / 3));
            Color blue = At(page, preview, new Point(photo.Right - photo.Width / 4, photo.Bottom - photo.Height / 4));
            Assert.True(orange.R > 200 && orange.B < 80, "orange " + orange);
            Assert.True(blue.B > 150 && blue.R < 120, "blue " + blue);
            // The title is printed in the picture (default: upper left) on its white background.
            Rectangle title = layout.Title.StringPrintArea;
            // With the default in-picture placement the title rectangle must lie wholly inside the
            // photo rectangle.
            Assert.True(photo.Contains(title), photo + " " + title);
            // Sampling one unit inside the title's corner reads its white background rather than
            // the photo behind it.
            Color back = At(page, preview, new Point(title.X + 1, title.Y + 1));
            Assert.True(back.R > 240 && back.G > 240 && back.B > 240, "title background " + back);
            preview.Dispose();
        }

        [Fact]
        public void LayoutDialog_ChangesReachThePreviewAndThePrint()
        {
            Form_PrintPreview preview = Preview(300, 400);
            Assert.False(preview.printDoc.DefaultPageSettings.Landscape);
            Layout(preview, d =>
            {
                // These settings are made in the dialog and must reach printDoc and
                // PrintLayoutData only after OK.
                Ctl<RadioButton>(d, "Landscape_radioButton").Checked = true;
                ComboBox paper = Ctl<ComboBox>(d, "Paper_comboBox");
                paper.SelectedIndex = paper.Items.IndexOf("A5");
                Ctl<CheckBox>(d, "Title_InPicture_checkBox").Checked = false;
                Ctl<ComboBox>(d, "Title_Position_comboBox").SelectedIndex = 3; // 下側の右
            });
            Form_PrintPreview.PrintLayout layout = preview.PrintLayoutData;
            PaperSize a5 = preview.printDoc.DefaultPageSettings.PaperSize;
            Assert.Equal("A5", a5.PaperName);
            Assert.True(preview.printDoc.DefaultPageSettings.Landscape);
            // PaperSize keeps the portrait dimensions of A5, so in landscape the layout's paper
            // width equals A5's height.
            Assert.Equal(a5.Height, layout.Paper.Width);
            Assert.Equal(Form_PrintPreview.enumItemPosition.DownRight, layout.Title.Position);
            Rectangle photo = layout.Photo.PhotoPrintArea, title = layout.Title.StringPrintArea;
            // DownRight outside the picture puts the title below the photo, right-aligned with it.
            Assert.True(title.Top >= photo.Bottom, photo + " " + title);
            Assert.Equal(photo.Right, title.Right);

            Bitmap page = PrintPage(preview);
            // Mono renders every preview page portrait, so only the page area is compared with
            // A5's area, not its orientation.
            Assert.Equal(a5.Width * a5.Height, page.Width * page.Height);
            preview.Dispose();
        }

        [Fact]
        public void TextEdit_DeleteKeyRemovesOneCharacter()
        {
            TestEnv.Init();
            // An empty AddControlListArray gives the editor no extra controls. HeadTitleText sets
            // the window title that wmctrl later matches.
            using (FormTextEdit edit = new FormTextEdit { EditString = "abcdef", HeadTitleText = "DeleteKey", AddControlListArray = new FormTextEdit.AddControlList[0] })
            {
                edit.Show();
                RichTextBox box = edit.Controls.Find("TextBox_panel1", true)[0].Controls.OfType<RichTextBox>().Single();
                // The caret goes between "b" and "c", so Delete must remove only "c".
                box.Select(2, 0);
                // the key is pressed on the window, as a user presses it
                Action pump = () => { for (int i = 0; i < 10; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); } };
                pump();
                // wmctrl activates the window so that xdotool's key event goes to it.
                StartTests.Run("wmctrl", "-a DeleteKey");
                pump();
                StartTests.Run("xdotool", "key Delete");
                pump();
                Assert.Equal("abdef", box.Text);
            }
        }

        [Fact]
        public void LineLimit_WrapsLongLinesAndKeepsBreaks()
        {
            // Lines longer than the limit are cut every 3 characters, so "abcdefg" becomes "abc",
            // "def", "g". An existing "\n" also becomes "\r\n", and counting restarts after it
            // ("ab" then "cde", "f"). With false the text is returned unchanged, and empty input
            // stays empty.
            Assert.Equal("abc\r\ndef\r\ng", Form_PrintPreview.RetMaxLineLimitted("abcdefg", true, 3));
            Assert.Equal("ab\r\ncde\r\nf", Form_PrintPreview.RetMaxLineLimitted("ab\ncdef", true, 3));
            Assert.Equal("abcdefg", Form_PrintPreview.RetMaxLineLimitted("abcdefg", false, 3));
            Assert.Equal("", Form_PrintPreview.RetMaxLineLimitted("", true, 3));
        }

        [Fact]
        public void Positions_BesideOrInPicture_AndPaperOrientation()
        {
            Form_PrintPreview preview = Preview(300, 400);
            Form_PrintPreview.PrintLayout l = preview.PrintLayoutData;
            l.Comment.PrintString = "コメント";
            l.Title.InPicture = false;
            l.Title.Position = Form_PrintPreview.enumItemPosition.UpLeft;
            l.Comment.InPicture = false;
            l.Comment.Position = Form_PrintPreview.enumItemPosition.RightUp;
            l.TakeDate.PrintString = "2008/05/03";
            l.TakeDate.InPicture = true;
            l.TakeDate.Position = Form_PrintPreview.enumItemPosition.DownRight;
            // The layout is changed by hand and then recomputed with string images made from the
            // same texts and fonts, so the areas match what would be printed.
            l = preview.SetPrintLayout(l, null, preview.TitleImage,
                Class_ImageConverter.GetStringImage("2008/05/03", l.TakeDate.PrintFont, Color.Black, Color.White, new StringFormat()),
                Class_ImageConverter.GetStringImage("コメント", l.Comment.PrintFont, Color.Black, Color.White, new StringFormat()));
            Rectangle photo = l.Photo.PhotoPrintArea;
            // Outside the picture, UpLeft puts the title above the photo, flush left. RightUp puts
            // the comment right of the photo, top-aligned.
            Assert.True(l.Title.StringPrintArea.Bottom <= photo.Top);
            Assert.Equal(photo.Left, l.Title.StringPrintArea.Left);
            Assert.True(l.Comment.StringPrintArea.Left >= photo.Right);
            Assert.Equal(photo.Top, l.Comment.StringPrintArea.Top);
            Assert.True(photo.Contains(l.TakeDate.StringPrintArea));
            // An in-picture DownRight date lands in the lower half of the photo.
            Assert.True(l.TakeDate.StringPrintArea.Bottom > photo.Top + photo.Height / 2);
            Assert.True(l.RealPrintArea.Width <= l.PrintAreaInMargin.Width && l.RealPrintArea.Height <= l.PrintAreaInMargin.Height);
            // The photo from Preview(300, 400) has no position, so the map gets no area.
            Assert.Equal(0, l.Map.DotWidth); // no position: no map

            Assert.True(l.Paper.Height > l.Paper.Width);
            // Switching to landscape and recomputing swaps the paper's width and height relative
            // to its PaperSize dimensions.
            l.Paper.Landscape = true;
            l = preview.SetPrintLayout(l, null, preview.TitleImage, preview.TakeDateImage, preview.CommentImage);
            Assert.Equal(l.Paper.PaperSizeHeight, l.Paper.Width);
            Assert.Equal(l.Paper.PaperSizeWidth, l.Paper.Height);
            preview.Dispose();
        }

        [Fact]
        public void TakeDateFormat_JapaneseOrInvariant_NewFormatRemembered()
        {
            Form_PrintPreview preview = Preview(300, 400, position: true);
            // A copy of the shared format list is kept because applying a new format adds it to
            // the global settings. It is restored at the end.
            string[] formats = (string[])Form1.InitData.Dt.PrintDateTimeFormatArray.Clone();
            string wareki = null, invariant = null;
            Layout(preview, d =>
            {
                ComboBox format = Ctl<ComboBox>(d, "TakeDate_Format_comboBox");
                format.Text = "Jggy年M月d日(ddd)";
                Click(d, "TakeDate_Format_button");
                wareki = d.PrintLayoutData.TakeDate.PrintString;
                format.Text = "(ddd) tt h";
                Click(d, "TakeDate_Format_button");
                invariant = d.PrintLayoutData.TakeDate.PrintString;
            });
            // Both strings come from the EXIF capture time set by Preview. The first format gives
            // a Japanese era date with a Japanese weekday, and the second gives invariant names.
            Assert.Equal("平成20年5月3日(土)", wareki);
            Assert.Equal("(Sat) PM 2", invariant);
            Assert.Equal("(Sat) PM 2", preview.PrintLayoutData.TakeDate.PrintString);
            // The newly applied format is added to the remembered list.
            Assert.Contains("(ddd) tt h", Form1.InitData.Dt.PrintDateTimeFormatArray);
            Form1.InitData.Dt.PrintDateTimeFormatArray = formats;
            preview.Dispose();
        }

        [Fact]
        public void PositionedPhoto_PreviewOpensAndPrints_MapAdjustFailureKeepsSettings()
        {
            // Under Mono the map cannot be captured and the map page never loads.
            Form_PrintPreview preview = Preview(300, 400, position: true);
            // The EXIF position written by Preview produced a latitude string, which the map
            // option requires.
            Assert.NotEqual("", preview.printFileJpgInfo.JpgInfo.IdoStr);
            Form_PrintPreview.MapData before = preview.PrintLayoutData.Map;
            bool mapWindowShown = false;

            Layout(preview, d =>
            {
                // The map window is modal inside the already modal layout dialog, so a second
                // timer closes it with OK from within its message loop.
                Timer ok = new Timer { Interval = 50 };
                ok.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        if (f is Form_map_Form_Layout_Form_PrintPreview && f.Visible)
                        {
                            ok.Stop();
                            mapWindowShown = true;
                            ((Button)f.Controls.Find("OK_button", true)[0]).PerformClick();
                            return;
                        }
                    }
                };
                ok.Start();
                Click(d, "Map_Adjust_button");
                ok.Dispose();
                Assert.True(mapWindowShown);
                // Because the map never loads here, OK in the map window must leave the zoom,
                // centre and size as they were. The check is repeated on the preview after the
                // layout dialog closes.
                Assert.Equal(before.MapPrintZoom, d.PrintLayoutData.Map.MapPrintZoom);
                Assert.Equal(before.MapPrintCenterLat, d.PrintLayoutData.Map.MapPrintCenterLat);
                Assert.Equal(before.MapPrintSize, d.PrintLayoutData.Map.MapPrintSize);
            });
            Assert.Equal(before.MapPrintCenterLng, preview.PrintLayoutData.Map.MapPrintCenterLng);
            Bitmap page = PrintPage(preview);
            Rectangle photo = preview.PrintLayoutData.Photo.PhotoPrintArea;
            // The photo still prints even though the map could not be captured.
            Color blue = At(page, preview, new Point(photo.Right - photo.Width / 4, photo.Bottom - photo.Height / 4));
            Assert.True(blue.B > 150 && blue.R < 120, "blue " + blue);
            preview.Dispose();
        }
    }
}
