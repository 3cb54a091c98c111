/*
 * Makes a shortcut to one generated JPEG through Form1's private CreateShotCUt method, called by
 * reflection, and checks that reading the link back resolves to that photo.
 */
using System.IO;
using System.Reflection;
using Xunit;

namespace RensaVio.Tests
{
    public class ShortcutTests
    {
        [Fact]
        public void CreatedShortcutIsListedAsItsPhoto()
        {
            TestEnv.Init();
            string photo = TestEnv.MakeJpeg(Path.Combine(TestEnv.NewDir("photos"), "a.jpg"));
            string dest = TestEnv.NewDir("dest");
            using (Form1 form1 = TestEnv.NewForm1())
            {
                // ショートカットの作成 (Form1.FieldsAndShortcuts.cs CreateShotCUt) into the chosen folder.
                typeof(Form1).GetMethod("CreateShotCUt", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form1, new object[] { new[] { photo }, dest });
            }
            // Exactly one .lnk must appear in the chosen folder; Assert.Single fails on none or on
            // two.
            string[] links = Directory.GetFiles(dest, "*.lnk");
            Assert.Single(links);

            // The link is read with the shared settings TestEnv.Init built, so its target's type
            // can be checked.
            Class_FileJpgInfo listed = new Class_FileJpgInfo(links[0], Form1.InitData);
            Assert.Equal(photo, listed.LinkFileInfo.FullName);
            Assert.Equal("jpg", listed.LinkJpgInfo.FlType);
        }
    }
}
