/*
 * Opens the deadline program on a data file and registers entries linked to the test story; Start
 * and Register come from StoryDeadlineTests through the static import. The tests then check
 * refresh all, the count dialog, the view window and the RSS import. Results are checked both in
 * the list rows and in the records read back with CLilac.dbSelect.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using StoryDeadline;
using StoryDeadline.Properties;
using Xunit;
using static StorySuite.Tests.StoryDeadlineTests;

namespace StorySuite.Tests
{
    /// <summary>Counts from the linked story, the view, refresh all and the RSS import.</summary>
    public class StoryDeadlineStoryTests
    {
        /// <summary>
        /// Used for all three dates of each registered entry.
        /// </summary>
        private static readonly DateTime Soon = DateTime.Today.AddDays(10);

        /// <summary>The test story with its first body on two lines: 8 + 8 + 5 characters.</summary>
        private static Story CountedStory()
        {
            var story = new Story();
            // Whole story: 3 + 5 + 8 + 5 = 21 characters, so the line break is not counted; the
            // first child alone has 8.
            File.WriteAllText(story.Path2("001.txt"), "吾輩は\r\n猫である。", Story.ShiftJis);
            return story;
        }

        private static StoryDeadline.frmMain StartLinked(Story story)
        {
            // An empty data file, so only the two entries below exist.
            File.WriteAllText(Path.Combine(story.Folder, "deadline.xml"), "<root></root>");
            StoryDeadline.frmMain main = Start(Path.Combine(story.Folder, "deadline.xml"));
            // One entry counts the whole story (empty start node); the other counts only 第一話's
            // subtree.
            foreach (var link in new[] { Tuple.Create("全体", ""), Tuple.Create("第一話だけ", "第一話") })
            {
                Register(main, "menuDataRegist", link.Item1, 100, Soon, Soon, Soon, f =>
                {
                    DialogDriver.Find<TextBox>(f, "txtStoryFileName").Text = story.XmlFileName;
                    DialogDriver.Find<CheckBox>(f, "cbStoryFile").Checked = true;
                    DialogDriver.Find<TextBox>(f, "txtStartNode").Text = link.Item2;
                });
            }
            return main;
        }

        private static string[] Counts(Form main)
        {
            // Columns 0, 2 and 5, e.g. "全体 21% 21".
            return Forms.Rows(main).Select(r => r[0] + " " + r[2] + " " + r[5]).ToArray();
        }

        [Fact]
        public void RefreshAllCountsTheWholeStoryOrTheStartNodesSubtreeAndSaves()
        {
            Story story = CountedStory();
            StoryDeadline.frmMain main = StartLinked(story);
            Forms.Menu(main, "menuDataRefresh").PerformClick();
            // With 100 in the third argument of Register: 21 of 100 is 21%, and 8 of 100 is 8%.
            Assert.Equal(new[] { "全体 21% 21", "第一話だけ 8% 8" }, Counts(main));
            // The counts were also saved, in registration order.
            Assert.Equal(new[] { 21, 8 }, new CLilac().dbSelect().Select(d => d.nowCount));
            main.Close();
        }

        [Fact]
        public void TheCountDialogSetsTheCountsAndTheyAreSaved()
        {
            Story story = CountedStory();
            StoryDeadline.frmMain main = StartLinked(story);
            Forms.Select(main, "全体");
            int read = -1;
            using (var driver = new DialogDriver().On(f => f is frmCount, f =>
            {
                read = (int)DialogDriver.Find<NumericUpDown>(f, "numNowCount").Value;
                // 60 now and 10 at the start: (60 - 10) / 100 = 50%, and the row shows 50.
                DialogDriver.Find<NumericUpDown>(f, "numNowCount").Value = 60;
                DialogDriver.Find<NumericUpDown>(f, "numStartCount").Value = 10;
                DialogDriver.Click(f, "btnOK");
            }))
            {
                Forms.Menu(main, "menuDataCount").PerformClick();
                Assert.True(driver.Done);
            }
            // Before the edit the dialog showed the counted 21.
            Assert.Equal(21, read);
            Assert.Equal("全体 50% 50", Counts(main)[0]);
            CDeadlineData saved = new CLilac().dbSelect()[0];
            Assert.Equal(60, saved.nowCount);
            Assert.Equal(10, saved.startCount);
            main.Close();
        }

        [Fact]
        public void ViewShowsTheStoryTextAlsoForTheFileNamedAtStart()
        {
            Story story = CountedStory();
            StoryDeadline.frmMain main = StartLinked(story);
            Forms.Select(main, "第一話だけ");
            Forms.Menu(main, "menuDataView").PerformClick();
            frmView view = Application.OpenForms.OfType<frmView>().Last();
            // The selected entry starts at 第一話, so the view shows only that node's body.
            Assert.Equal("名前はまだ無い。", DialogDriver.Find<TextBox>(view, "txtBody").Text.Trim());
            view.Close();

            // A story file named on the command line opens the view of every entry linked to it.
            typeof(StoryDeadline.frmMain).GetField("_targetStoryFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, story.XmlFileName);
            typeof(StoryDeadline.frmMain).GetField("_targetOpen", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, true);
            // The Shown handler runs again, this time with the fields set.
            typeof(StoryDeadline.frmMain).GetMethod("frmMain_Shown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { main, EventArgs.Empty });
            frmView[] views = Application.OpenForms.OfType<frmView>().ToArray();
            // One view per entry linked to the story file, two in all.
            Assert.Equal(2, views.Length);
            Assert.Contains("吾輩は", DialogDriver.Find<TextBox>(views[0], "txtBody").Text);
            foreach (frmView v in views) v.Close();
            main.Close();
        }

        private static void ImportRss(Form main, params string[] answers)
        {
            using (var driver = new DialogDriver())
            {
                driver.Press("RSS一括読み込み", "Yes");
                // Each answer replies to one RSS error box, in order.
                foreach (string answer in answers) driver.Press("Rss 読み込みエラー", answer);
                Forms.Menu(main, "menuDataGetRss").PerformClick();
                Assert.True(driver.Done, string.Join(" | ", driver.Seen));
            }
        }

        [Fact]
        public void TheRssFeedAddsEachContestOnceWithItsGoalAndDeadline()
        {
            string data = Path.Combine(Path.GetTempPath(), "rss-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(data, "<root></root>");
            // A feed file beside the test binaries; cleared after import so other tests are not
            // affected.
            Settings.Default.RssUrl = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "contestRss.xml");
            StoryDeadline.frmMain main = Start(data);
            ImportRss(main);
            // A second import adds nothing, so each contest appears once.
            ImportRss(main);
            Settings.Default.RssUrl = "";
            CDeadlineData[] dd = new CLilac().dbSelect();
            Assert.Equal(new[] { "春の短編小説賞 10000 2027/03/31 101", "夏のホラー大賞 20000 2027/07/31 102", "長編ファンタジー新人賞 1000 2027/10/31 103" },
                dd.Select(d => d.name + " " + d.goalCount + " " + d.HellDeadline.ToString("yyyy/MM/dd") + " " + d.guid));
            Assert.Equal("https://contest.example/contest/101", dd[0].siteUrl);
            Assert.Equal("テーマは「春」", dd[0].outline);
            main.Close();
        }

        [Fact]
        public void ABadGuidIsSkippedAndAShortDescriptionStopsTheImport()
        {
            string Item(string guid, string title, string description) =>
                $"<item><guid>{guid}</guid><title>{title}</title><category>c</category><description>{description}</description></item>";
            string feed = Path.Combine(Path.GetTempPath(), "feed-" + Guid.NewGuid().ToString("N") + ".xml");
            // Description fields are "label,value" pairs separated by an escaped br tag.
            string full = "a,b&lt;br /&gt;URL,u&lt;br /&gt;要項,o&lt;br /&gt;x,y&lt;br /&gt;PC,500&lt;br /&gt;SP,x&lt;br /&gt;締切,2027-01-02";
            // Four items: a bad guid, a good one, one with a too-short description, and a good one
            // after it.
            File.WriteAllText(feed, "<rss><channel>" + Item("bad guid", "悪いguid", full) + Item("https://c.example/c/5", "五", full)
                + Item("https://c.example/c/6", "短い", "a,b") + Item("https://c.example/c/7", "七", full) + "</channel></rss>");
            string data = Path.Combine(Path.GetTempPath(), "rss-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(data, "<root></root>");
            Settings.Default.RssUrl = feed;
            StoryDeadline.frmMain main = Start(data);
            // One "OK" for one error box; only 五 is saved, so the bad guid was skipped and the
            // import stopped at 短い before reaching 七.
            ImportRss(main, "OK");
            Settings.Default.RssUrl = "";
            CDeadlineData added = Assert.Single(new CLilac().dbSelect());
            Assert.Equal("五 1000", added.name + " " + added.goalCount);
            main.Close();
        }
    }
}
