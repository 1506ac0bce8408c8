/*
 * Runs the launcher program's main window and its storage class in xUnit tests, using a folder of
 * story files and a data file inside it. The constructor runs again for each test and creates a
 * unique temporary folder. That folder holds a story saved now, one saved 45 days ago in a
 * subfolder and one under a backup folder, and Settings.Default is then pointed at the folder and
 * data file with automatic registering and refreshing on. Start shows the form and lets it load,
 * while Titles and Regist read the list and script the registration dialog through the Forms and
 * DialogDriver helpers. Two tests make the data path unwritable by placing it under a regular
 * file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using StoryLauncher;
using StoryLauncher.Properties;
using Xunit;

namespace StorySuite.Tests
{
    public class StoryLauncherTests
    {
        /// <summary>
        /// A new GUID for each test instance keeps each test's stories and data file apart.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "launcher-" + Guid.NewGuid().ToString("N"));
        private readonly string data;

        /// <summary>A default folder with two stories and one under backup, and a new data file.</summary>
        public StoryLauncherTests()
        {
            Sandbox.Init();
            data = Path.Combine(folder, "launcher.xml");
            Story("新しい話.sep", 0);
            Story(Path.Combine("sub", "古い話.sep"), 45);
            Story(Path.Combine("backup", "控え.sep"), 1);
            // With viewSetting true and a default folder set, no option dialog opens at start,
            // which the restart in the register test asserts.
            Settings.Default.viewSetting = true;
            Settings.Default.defaultFolder = folder;
            Settings.Default.autoRegist = true;
            Settings.Default.autoRefresh = true;
            Settings.Default.xmlFileName = data;
        }

        /// <summary>
        /// Writes a minimal story file under the folder, creating any subfolders, and returns its
        /// full path.
        /// </summary>
        private string Story(string name, int daysAgo)
        {
            string path = Path.Combine(folder, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "<story />");
            // The extra minute makes the age at least daysAgo whole days, so a file written 45
            // days and one minute ago shows 45 in the days column.
            File.SetLastWriteTime(path, DateTime.Now.AddDays(-daysAgo).AddMinutes(-1));
            return path;
        }

        private static StoryLauncher.frmMain Start()
        {
            var main = new StoryLauncher.frmMain();
            main.Show();
            Application.DoEvents();
            return main;
        }

        private static string[] Titles(Form main)
        {
            // Column 2 holds each story's title.
            return Forms.Rows(main).Select(r => r[2]).ToArray();
        }

        private static void Regist(Form main, string menu, Action<Form> fill)
        {
            using (var driver = new DialogDriver().On(f => f is frmRegist, f => { fill(f); DialogDriver.Click(f, "btnOK"); }))
            {
                Forms.Menu(main, menu).PerformClick();
                Assert.True(driver.Done, string.Join(" | ", driver.Seen));
            }
        }

        [Fact]
        public void TheFirstStartAsksForTheOptionsThenListsTheFolderAndFillsTheJumpList()
        {
            // Clearing these makes the start open frmOption, which then sets the folder and the
            // data file.
            Settings.Default.viewSetting = false;
            Settings.Default.defaultFolder = "";
            var output = new StringWriter();
            TextWriter stdout = Console.Out;
            // The jump list entries built at start are checked as lines in the captured console
            // output; the original writer is put back afterwards.
            Console.SetOut(output);
            StoryLauncher.frmMain main;
            using (var driver = new DialogDriver().On(f => f is frmOption, f =>
            {
                DialogDriver.Find<TextBox>(f, "txtDefaultFolder").Text = folder;
                DialogDriver.Find<TextBox>(f, "txtXmlFileName").Text = data;
                DialogDriver.Click(f, "btnOK");
            }))
            {
                main = Start();
                Assert.True(driver.Done);
            }
            Console.SetOut(stdout);

            // Pressing OK in the options turned viewSetting on.
            Assert.True(Settings.Default.viewSetting);
            // Sorted because the scan order is not fixed; only two titles are expected, so the
            // story under backup is not listed.
            Assert.Equal(new[] { "古い話", "新しい話" }, Titles(main).OrderBy(t => t, StringComparer.Ordinal));
            string[] old = Forms.Rows(main).Single(r => r[2] == "古い話");
            // Column 1 holds the days since the last save: 45 for the story dated 45 days and a
            // minute back, which is shown in dark red.
            Assert.Equal("45", old[1]);
            Assert.Equal(Color.DarkRed, Forms.List(main).Items.Cast<ListViewItem>().Single(i => i.SubItems[2].Text == "古い話").ForeColor);
            Assert.Contains("JumpTask: 古い話 | " + Path.Combine(folder, "sub", "古い話.sep"), output.ToString());
            // The story under the backup folder gets no jump list entry either.
            Assert.DoesNotContain("控え", output.ToString());
            main.Close();
        }

        /// <summary>
        /// seteuid from the C library changes the effective user id of the test process; switching
        /// back to 0 needs the process to have started as root.
        /// </summary>
        [DllImport("libc")]
        private static extern int seteuid(uint euid);

        [Fact]
        public void AFolderThatCannotBeReadIsSkippedAndTheScanGoesOn()
        {
            string[] pair = { Path.Combine(folder, "p"), Path.Combine(folder, "q") };
            Array.ForEach(pair, d => Directory.CreateDirectory(d));
            // The folder read first is locked, so a scan that stops there misses the story in the other.
            string[] order = Directory.GetDirectories(folder).Where(pair.Contains).ToArray();
            Story(Path.Combine(order[1], "奥の話.sep"), 3);
            // Mode 000 removes every permission on that folder.
            System.Diagnostics.Process.Start("chmod", "000 \"" + order[0] + "\"").WaitForExit();
            // root reads any folder, so the start runs as another user.
            seteuid(65534);
            StoryLauncher.frmMain main;
            // Only Start runs under the other id; the finally block switches back to 0 and
            // restores mode 755 even if Start throws, so the folder can be read and removed again.
            try
            {
                main = Start();
            }
            finally
            {
                seteuid(0);
                System.Diagnostics.Process.Start("chmod", "755 \"" + order[0] + "\"").WaitForExit();
            }
            // The story in the readable folder still appears, so the locked folder did not end the
            // scan.
            Assert.Contains("奥の話", Titles(main));
            main.Close();
        }

        [Fact]
        public void RegisterEditDeleteAndTheNextStartShowTheSameEntries()
        {
            StoryLauncher.frmMain main = Start();
            // This story lies beside the default folder rather than inside it, so it is listed
            // only through manual registration.
            string extra = Story(Path.Combine("..", Path.GetFileName(folder) + "-other.sep"), 2);
            Regist(main, "menuRegist", f =>
            {
                DialogDriver.Find<TextBox>(f, "txtName").Text = "手で登録";
                DialogDriver.Find<TextBox>(f, "txtStoryFileName").Text = extra;
            });
            Forms.Select(main, "手で登録");
            // A name with & and angle brackets checks that it survives being written to XML.
            Regist(main, "menuEdit", f => DialogDriver.Find<TextBox>(f, "txtName").Text = "改名 & <印>");
            Forms.Select(main, "新しい話");
            // Deleting 新しい話 leaves the old story and the renamed manual entry.
            Regist(main, "menuEdit", f => DialogDriver.Find<CheckBox>(f, "cbDelete").Checked = true);
            Assert.Equal(new[] { "古い話", "改名 & <印>" }, Titles(main).OrderBy(t => t, StringComparer.Ordinal));
            main.Close();

            // Cancel would close an option dialog if one opened, but none should, so Seen must
            // stay empty.
            using (var driver = new DialogDriver().On(f => f is frmOption, f => DialogDriver.Click(f, "btnCancel")))
            {
                main = Start();
                Assert.Empty(driver.Seen);
            }
            Assert.Equal(new[] { "古い話", "改名 & <印>" }, Titles(main).OrderBy(t => t, StringComparer.Ordinal));
            // Three stored entries against two listed: the two stories registered automatically
            // plus the manual one, so the deleted entry is still in the file.
            Assert.Equal(3, new CLilac().dbSelect().Length);
            main.Close();
        }

        [Fact]
        public void DoubleClickAndTheCommandLineOpenFilesWithTheirProgram()
        {
            StoryLauncher.frmMain main = Start();
            // The last command-line argument of the test process is among the paths Sandbox
            // reports as opened when the form started.
            Assert.Contains(Environment.GetCommandLineArgs().Last(), Sandbox.Opened());
            Forms.Select(main, "古い話");
            Forms.DoubleClick(main);
            System.Threading.Thread.Sleep(500);
            // Double-clicking a row opens its story file by full path.
            Assert.Contains(Path.Combine(folder, "sub", "古い話.sep"), Sandbox.Opened());
            main.Close();
        }

        [Fact]
        public void TheDateTimerFollowsTheSettingSelectingShowsTheFileAndAboutTheProgram()
        {
            StoryLauncher.frmMain main = Start();
            using (new DialogDriver().On(f => f is frmOption, f =>
            {
                // Turning auto refresh off in the options stops the form's timer.
                DialogDriver.Find<CheckBox>(f, "cbAutoRefresh").Checked = false;
                DialogDriver.Click(f, "btnOK");
            }))
            {
                Forms.Menu(main, "menuSetting").PerformClick();
            }
            Assert.False(((Timer)Forms.Field(main, "timer")).Enabled);

            Forms.Select(main, "古い話");
            StatusStrip status = DialogDriver.Find<StatusStrip>(main, "statusStrip1");
            // Selecting a row puts its full path in the first status item and its last write time,
            // formatted yyyy/MM/dd HH:mm:ss, in the second.
            Assert.Equal(Path.Combine(folder, "sub", "古い話.sep"), status.Items[0].Text);
            Assert.Equal(File.GetLastWriteTime(Path.Combine(folder, "sub", "古い話.sep")).ToString("yyyy/MM/dd HH:mm:ss"), status.Items[1].Text);

            string title = null;
            using (new DialogDriver().On(f => f is StoryLauncher.frmAbout, f =>
            {
                title = DialogDriver.Find<Label>(f, "labelTitle").Text;
                DialogDriver.Click(f, "OK");
            }))
            {
                Forms.Menu(main, "menuAbout").PerformClick();
            }
            Assert.Equal("Story Launcher", title);
            main.Close();
        }

        [Fact]
        public void AnUnwritableDataFileAsksAndClearsTheSavePath()
        {
            StoryLauncher.frmMain main = Start();
            // A plain file named "file" makes folder/file/launcher.xml a path under a file, which
            // cannot be created.
            File.WriteAllText(Path.Combine(folder, "file"), "");
            Settings.Default.xmlFileName = Path.Combine(folder, "file", "launcher.xml");
            // Closing with an unwritable data path raises a message box titled Story Launcher; No
            // cancels the close, so the window stays visible.
            using (var driver = new DialogDriver().Press("Story Launcher", "No"))
            {
                main.Close();
                Assert.True(driver.Done);
            }
            Assert.True(main.Visible);
            // Yes lets the close go ahead and empties the saved path.
            using (var driver = new DialogDriver().Press("Story Launcher", "Yes"))
            {
                main.Close();
                Assert.True(driver.Done);
            }
            Assert.False(main.Visible);
            Assert.Equal("", Settings.Default.xmlFileName);
        }

        [Fact]
        public void ColoursFollowTheDaysSinceTheLastSave()
        {
            // Automatic registering is off, so only the entries added below are listed.
            Settings.Default.autoRegist = false;
            // The store starts from what dbSelect reads, which for a new data file is the single
            // placeholder.
            var lilac = new CLilac(new CLilac().dbSelect());
            CLauncherData[] dd = null;
            // One story for each age, each named by its age in days.
            foreach (int days in new[] { 3, 6, 11, 21, 41, 81, 161 })
            {
                dd = lilac.dbUpdate(new CLauncherData { name = days.ToString(), storyFileName = Story(days + ".sep", days) });
            }
            // An entry whose file does not exist.
            dd = lilac.dbUpdate(new CLauncherData { name = "無い", storyFileName = Path.Combine(folder, "none.sep") });
            // dbUpdate numbers the eight entries 0 to 7 in the order they were added, with the
            // first one replacing the placeholder.
            Assert.Equal(Enumerable.Range(0, 8), dd.Select(d => d.index));
            new CLilac().dbSave(dd);

            StoryLauncher.frmMain main = Start();
            var colours = Forms.List(main).Items.Cast<ListViewItem>().ToDictionary(i => i.SubItems[2].Text, i => i.ForeColor);
            // Ages of 3, 6, 11, 21, 41, 81 and 161 days show as black, blue, green, dark green,
            // dark red, orange and red; a missing file is dark gray, with --- in the days column.
            Assert.Equal(new[] { Color.Black, Color.Blue, Color.Green, Color.DarkGreen, Color.DarkRed, Color.Orange, Color.Red, Color.DarkGray },
                new[] { "3", "6", "11", "21", "41", "81", "161", "無い" }.Select(n => colours[n]));
            Assert.Equal("---", Forms.Rows(main).Single(r => r[2] == "無い")[1]);
            main.Close();
        }

        [Fact]
        public void TheStoreStartsWithAPlaceholderAndThrowsWhenItCannotWrite()
        {
            // A new data file reads as one placeholder with bData false, and saving it writes no
            // real entry.
            CLauncherData[] dd = new CLilac().dbSelect();
            Assert.False(Assert.Single(dd).bData);
            new CLilac().dbSave(dd);
            Assert.False(Assert.Single(new CLilac().dbSelect()).bData);

            // The first update replaces the placeholder instead of adding to it.
            dd = new CLilac(dd).dbUpdate(new CLauncherData { name = "a" });
            Assert.True(Assert.Single(dd).bData);
            dd = new CLilac(dd).dbUpdate(new CLauncherData { name = "b" });
            // An entry with index 1 and bData true replaces the entry at that index instead of
            // being added.
            CLauncherData changed = new CLauncherData { index = 1, bData = true, name = "b2" };
            dd = new CLilac(dd).dbUpdate(changed);
            Assert.Equal(new[] { "a", "b2" }, dd.Select(d => d.name));

            // dbSave throws when the data path lies under a regular file.
            File.WriteAllText(Path.Combine(folder, "file"), "");
            Settings.Default.xmlFileName = Path.Combine(folder, "file", "x.xml");
            Assert.ThrowsAny<Exception>(() => new CLilac().dbSave(dd));
            // Restored so the data path is writable again.
            Settings.Default.xmlFileName = data;
        }
    }
}
