using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RensaVio.Tests
{
    /// <summary>
    /// Calls the dialog's private methods directly, so no message box or modal loop is involved.
    /// </summary>
    public class FileClassifyTests
    {
        private static readonly DateTime Day1 = new DateTime(2010, 5, 3, 13, 3, 5);
        private static readonly DateTime Day2 = new DateTime(2011, 12, 24, 8, 0, 0);

        /// <summary>
        /// Passing a Type calls a static method; otherwise an instance method is called on the
        /// target. A missing name makes m null and the call throws.
        /// </summary>
        private static object Call(object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            MethodInfo m = type.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
            return m.Invoke(target is Type ? null : target, args);
        }

        /// <summary>JPEG with the take date in its EXIF (no date when take is null).</summary>
        private static string MakePhoto(string dir, string name, DateTime? take)
        {
            string path = Path.Combine(dir, name);
            if (take == null)
            {
                TestEnv.MakeJpeg(path, 16, 12);
                return path;
            }
            // EXIF is written from a plain copy, which is then deleted so that only the named file
            // remains.
            string plain = Path.Combine(dir, "plain_" + name);
            TestEnv.MakeJpeg(plain, 16, 12);
            byte[] exif = null;
            Assert.True(Class_BitmapFileCont.GetDataTakeDateTimeModifiedExif(ref exif, plain, take.Value));
            Assert.True(Class_BitmapFileCont.ReplaceExif(plain, path, exif));
            File.Delete(plain);
            return path;
        }

        /// <summary>The dialog on these files selected in a list view, as the menu opens it.</summary>
        private static Form_FileClassify OpenDialog(string classifyDir, string separate, string add, params string[] files)
        {
            ListView lv = new ListView();
            IntPtr handle = lv.Handle; // Mono keeps no selection in a list view without a handle
            foreach (string f in files)
            {
                Class_ListViewItemWithInfo item = new Class_ListViewItemWithInfo(Path.GetFileName(f), f);
                item.FileJpgInfo = new Class_FileJpgInfo(f, Form1.InitData);
                lv.Items.Add(item);
                item.Selected = true;
            }
            Form_FileClassify dlg = new Form_FileClassify(lv, null);
            Form_FileClassify.structClassfyData dt = new Form_FileClassify.structClassfyData();
            dt.ClassfyFolderPath = classifyDir;
            dt.SeparateString = separate;
            dt.AddString = add;
            dlg.ClassfyData = dt;
            return dlg;
        }

        [Fact]
        public void Classify_MovesPhotosIntoTakeDayFolders()
        {
            TestEnv.Init();
            string src = TestEnv.NewDir("classify_src");
            string dist = TestEnv.NewDir("classify_dist");
            string a = MakePhoto(src, "a.jpg", Day1);
            string b = MakePhoto(src, "b.jpg", Day2);

            using (Form_FileClassify dlg = OpenDialog(dist, "-", "", a, b))
            {
                // An empty message means every file had a take date and was planned into a folder.
                Assert.Equal("", Call(dlg, "SetClassify_dataGridView"));
                // settings changed after listing reach the planned folders
                Form_FileClassify.structClassfyData dt = dlg.ClassfyData;
                dt.AddString = "旅行";
                dlg.ClassfyData = dt;
                // ExcuteClassify returns the failures; an empty list means every file was moved.
                Assert.Empty((ArrayList)Call(dlg, "ExcuteClassify"));
            }
            // The date parts are joined with "-" and the add string comes last: 2010-05-03 gives
            // "2010-05-03-旅行".
            Assert.True(File.Exists(Path.Combine(dist, "2010-05-03-旅行", "a.jpg")));
            Assert.True(File.Exists(Path.Combine(dist, "2011-12-24-旅行", "b.jpg")));
            Assert.False(File.Exists(a));
            Assert.False(File.Exists(b));
        }

        [Fact]
        public void FolderName_JoinsDatePartsWithSeparator_AndAddStringLast()
        {
            TestEnv.Init();
            // With an empty separator and an empty add string, the parts run together and no
            // trailing separator is added.
            Assert.Equal("20100503", Call(typeof(Form_FileClassify), "GetClassfyFolderName", Day1, "", ""));
            Assert.Equal("2010_05_03_旅行", Call(typeof(Form_FileClassify), "GetClassfyFolderName", Day1, "_", "旅行"));
        }

        [Fact]
        public void PhotoWithoutTakeDate_IsListedAsExcluded_AndStaysInPlace()
        {
            TestEnv.Init();
            string src = TestEnv.NewDir("classify_nodate_src");
            string dist = TestEnv.NewDir("classify_nodate_dist");
            string dated = MakePhoto(src, "dated.jpg", Day1);
            string undated = MakePhoto(src, "undated.jpg", null);

            using (Form_FileClassify dlg = OpenDialog(dist, "", "", dated, undated))
            {
                string msg = (string)Call(dlg, "SetClassify_dataGridView");
                Assert.Contains("撮影日時がありません", msg);
                Assert.Contains("undated.jpg", msg);
                Assert.Empty((ArrayList)Call(dlg, "ExcuteClassify"));
            }
            Assert.True(File.Exists(undated));
            Assert.True(File.Exists(Path.Combine(dist, "20100503", "dated.jpg")));
            // The undated photo creates no folder, so only the dated one exists.
            Assert.Equal(new[] { Path.Combine(dist, "20100503") }, Directory.GetDirectories(dist));
        }

        [Fact]
        public void Copy_KeepsOriginal_NumbersNameClash_AndReportsFailure()
        {
            TestEnv.Init();
            string src = TestEnv.NewDir("classify_copy_src");
            string dist = TestEnv.NewDir("classify_copy_dist");
            string a = MakePhoto(src, "a.jpg", Day1);
            string gone = MakePhoto(src, "gone.jpg", Day1);
            Directory.CreateDirectory(Path.Combine(dist, "20100503"));
            // A file already in the target folder forces a name clash, and its content must stay
            // "old".
            File.WriteAllText(Path.Combine(dist, "20100503", "a.jpg"), "old");

            ArrayList errors;
            using (Form_FileClassify dlg = OpenDialog(dist, "", "", a, gone))
            {
                Call(dlg, "SetClassify_dataGridView");
                // The radio button is a private field, so it is set through reflection.
                FieldInfo copy = typeof(Form_FileClassify).GetField("radioButton_Copy", BindingFlags.NonPublic | BindingFlags.Instance);
                ((RadioButton)copy.GetValue(dlg)).Checked = true;
                // Deleted after planning and before running, so only its copy fails. Each failure
                // is a string array whose first element is the source path.
                File.Delete(gone);
                errors = (ArrayList)Call(dlg, "ExcuteClassify");
            }
            Assert.True(File.Exists(a));
            Assert.Equal("old", File.ReadAllText(Path.Combine(dist, "20100503", "a.jpg")));
            // The clashing copy is numbered "(1)" before the extension.
            Assert.Equal(File.ReadAllBytes(a), File.ReadAllBytes(Path.Combine(dist, "20100503", "a(1).jpg")));
            string[] failed = (string[])Assert.Single(errors);
            Assert.Equal(gone, failed[0]);
        }
    }
}
