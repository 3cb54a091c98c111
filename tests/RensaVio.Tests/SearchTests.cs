using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RensaVio.Tests
{
    public class SearchTests
    {
        [Fact]
        public void SearchDropsNamesWithAnyOfTheExcludedWords()
        {
            TestEnv.Init();
            string photos = TestEnv.NewDir("photos");
            foreach (string name in new[] { "sea", "mountain", "river" })
            {
                TestEnv.MakeJpeg(Path.Combine(photos, name + ".jpg"));
            }
            Form_Search.SearchCondition condition = new Form_Search.SearchCondition(false);
            condition.SearchFolders.Add(photos);
            // Each space-separated word is excluded on its own, so both sea.jpg and mountain.jpg
            // drop and only river.jpg is left.
            condition.SearchFileName.Add(new Form_Search.SearchString { StrigType = Form_Search.enum_StrigType.NotContainEach, StringData = "sea mountain " });

            using (Form_Search search = new Form_Search(null) { SearchConditionData = condition })
            using (new ExportTemplateTests.MessageCatcher()) // answers the message box with the count found
            {
                search.Show();
                SmallFormsTests.CallPrivate(search, "Click_Search_button", null, EventArgs.Empty);
                // The search runs while SearchExcuteFlag is set. Messages are pumped until it
                // clears so the search and its message box can finish on this thread.
                FieldInfo running = typeof(Form_Search).GetField("SearchExcuteFlag", BindingFlags.Instance | BindingFlags.NonPublic);
                // The 30-second cap makes a hung search fail on the assertion instead of blocking
                // the test run.
                DateTime end = DateTime.Now.AddSeconds(30);
                while ((bool)running.GetValue(search) && DateTime.Now < end)
                {
                    Application.DoEvents();
                }

                Assert.Equal(new[] { "river.jpg" }, search.ResultFileJpgInfoArray.Select(f => f.FileInfo.Name));
            }
        }
    }
}
