/*
 * Drives the deadline program's main window and its storage class from xUnit tests, most of them
 * on a new temporary XML data file. Start points the shared Settings.Default at a data file before
 * building the form. Register, Row and Status script the registration dialog and read back the
 * list and status bar through the DialogDriver and Forms helpers. Settings.Default is shared by
 * every test, so the deadline-check and double-click settings are put back to 0 after use. The
 * last test calls CLilac directly, without any window.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using StoryDeadline;
using StoryDeadline.Properties;
using Xunit;

namespace StorySuite.Tests
{
    public class StoryDeadlineTests
    {
        /// <summary>
        /// Read once when the class is loaded, so every date in these tests counts from the same
        /// day.
        /// </summary>
        private static readonly DateTime Today = DateTime.Today;

        /// <summary>
        /// Runs once, before the first test in this class uses any of its members, and builds a
        /// Story that is then discarded.
        /// </summary>
        static StoryDeadlineTests()
        {
            new Story();
        }

        /// <summary>
        /// Each call makes a new file name from a GUID and writes an XML document with an empty
        /// root into it, so no test sees another test's data.
        /// </summary>
        private static string NewDataFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "deadline-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"UTF-8\"?><root></root>");
            return path;
        }

        /// <summary>Starts the program's main window on a data file, as Program.Main does.</summary>
        internal static StoryDeadline.frmMain Start(string xmlFileName)
        {
            // Set before the form is built, so the form's store opens this file instead of asking
            // for one; the first-start test shows that an empty name makes it ask.
            Settings.Default.xmlFileName = xmlFileName;
            var main = new StoryDeadline.frmMain();
            main.Show();
            // Processes pending window messages so the form has finished showing before the caller
            // inspects it.
            Application.DoEvents();
            return main;
        }

        /// <summary>
        /// Opens the registration dialog through the named menu item, fills it and presses OK. A
        /// null name, a negative goal or a default first date leaves that field as the dialog
        /// opened it, which lets the edit tests change only one thing. The last and hell dates are
        /// written only together with the first date, and more runs after the fields are filled but
        /// before OK.
        /// </summary>
        internal static void Register(Form main, string menu, string name, int goal, DateTime first, DateTime last, DateTime hell, Action<Form> more = null)
        {
            using (var driver = new DialogDriver().On(f => f is frmRegist, f =>
            {
                if (name != null) DialogDriver.Find<TextBox>(f, "txtName").Text = name;
                if (goal >= 0) DialogDriver.Find<NumericUpDown>(f, "numGoalCount").Value = goal;
                if (first != default(DateTime))
                {
                    DialogDriver.Find<DateTimePicker>(f, "dtFirstDeadline").Value = first;
                    DialogDriver.Find<DateTimePicker>(f, "dtLastDeadline").Value = last;
                    DialogDriver.Find<DateTimePicker>(f, "dtHellDeadline").Value = hell;
                }
                more?.Invoke(f);
                DialogDriver.Click(f, "btnOK");
            }))
            {
                // The handler is set up before the click because the dialog it answers opens
                // inside PerformClick; Seen is joined into the failure message to show which forms
                // did appear.
                Forms.Menu(main, menu).PerformClick();
                Assert.True(driver.Done, string.Join(" | ", driver.Seen));
            }
        }

        private static ListViewItem Row(Form main, string name)
        {
            // Single fails the test when no row, or more than one row, has this text in its first
            // column.
            return Forms.List(main).Items.Cast<ListViewItem>().Single(i => i.Text == name);
        }

        private static string Status(Form main)
        {
            // Joins the text of each status bar item, in order, with single spaces; the assertions
            // compare against this whole line.
            return string.Join(" ", ((StatusStrip)DialogDriver.Find<StatusStrip>(main, "statusStrip")).Items.Cast<ToolStripItem>().Select(i => i.Text));
        }

        [Fact]
        public void TheFirstStartAsksForTheDataFileOnce()
        {
            string path = Path.Combine(Path.GetTempPath(), "first-" + Guid.NewGuid().ToString("N") + ".xml");
            // An empty data file name makes the store ask for a file through frmFile when dbSelect
            // runs.
            Settings.Default.xmlFileName = "";
            using (var driver = new DialogDriver().On(f => f is frmFile, f =>
            {
                DialogDriver.Find<TextBox>(f, "txtFileName").Text = path;
                DialogDriver.Click(f, "btnOK");
            }))
            {
                // A file that did not exist yet reads back as exactly one entry.
                Assert.Single(new CLilac().dbSelect());
                Assert.True(driver.Done);
            }
            Assert.True(File.Exists(path));
            Assert.Equal(path, Settings.Default.xmlFileName);
            // Reload reads the stored settings again, so the equal path afterwards shows it was
            // saved and not only set in memory.
            Settings.Default.Reload();
            Assert.Equal(path, Settings.Default.xmlFileName);
        }

        [Fact]
        public void RegisteredDeadlinesAreListedWithTargetsDaysLeftColoursAndTotals()
        {
            // The first status line expects 2,000 per day, the value set here.
            Settings.Default.InputCount = 2000;
            // 0 selects the first deadline for colouring; the settings dialog below switches to
            // index 2.
            Settings.Default.frmMain_listView_DeadlineCheck = 0;
            Settings.Default.relationName = false;
            StoryDeadline.frmMain main = Start(NewDataFile());
            // 過去賞 is three days past its first two deadlines but five days before its third, which
            // is what changes its colour later.
            Register(main, "menuDataRegist", "過去賞", 5000, Today.AddDays(-3), Today.AddDays(-3), Today.AddDays(5));
            Register(main, "menuDataRegist", "当日賞", 1000, Today, Today, Today);
            Register(main, "menuDataRegist", "十日賞", 10000, Today.AddDays(10), Today.AddDays(10), Today.AddDays(10));

            // For a past deadline the days-left column shows "----" and column 8 holds the whole
            // goal of 5,000.
            Assert.Equal(new[] { "過去賞", "×", "0%", "", "", "0", "5,000", Today.AddDays(-3).ToString("yyyy/MM/dd"), "5,000", "----" },
                Row(main, "過去賞").SubItems.Cast<ListViewItem.ListViewSubItem>().Take(10).Select(s => s.Text));
            // Column 8 reads 1,000 both for a 1,000 goal due today and for a 10,000 goal due in
            // ten days; the next column reads 当日 for today and 10 for ten days ahead.
            Assert.Equal(new[] { "1,000", "当日" }, Row(main, "当日賞").SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(8).Take(2).Select(s => s.Text));
            Assert.Equal(new[] { "1,000", "10" }, Row(main, "十日賞").SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(8).Take(2).Select(s => s.Text));
            Assert.Equal(Color.Red, Row(main, "過去賞").ForeColor);
            Assert.Equal(Color.Green, Row(main, "当日賞").ForeColor);
            Assert.Equal(Color.Blue, Row(main, "十日賞").ForeColor);
            // The required count of 16,000 is the sum of the three goals: 5,000 + 1,000 + 10,000.
            Assert.Equal("合計文字数：0 必要文字数：16,000 目標文字数：2,000 / 日 ", Status(main));

            // The third deadline drives the colours once the settings say so.
            using (var driver = new DialogDriver().On(f => f is StoryDeadline.frmConfig, f =>
            {
                DialogDriver.Find<ComboBox>(f, "cmbDeadline").SelectedIndex = 2;
                DialogDriver.Click(f, "btnOK");
            }))
            {
                Forms.Menu(main, "menuFileSetting").PerformClick();
            }
            Assert.Equal(2, Settings.Default.frmMain_listView_DeadlineCheck);
            // Judged by its third deadline, five days ahead, 過去賞 turns from red to blue like the
            // other future deadline.
            Assert.Equal(Color.Blue, Row(main, "過去賞").ForeColor);
            Assert.Equal("合計文字数：0 必要文字数：16,000 目標文字数：3,000 / 日 ", Status(main));
            // Put back because Settings.Default is shared with the other tests.
            Settings.Default.frmMain_listView_DeadlineCheck = 0;
            main.Close();
        }

        [Fact]
        public void EditingDeletingShowAllAndARestartKeepTheData()
        {
            string data = NewDataFile();
            StoryDeadline.frmMain main = Start(data);
            Register(main, "menuDataRegist", "一つ目", 1000, Today.AddDays(5), Today.AddDays(5), Today.AddDays(5));
            Register(main, "menuDataRegist", "二つ目", 2000, Today.AddDays(6), Today.AddDays(6), Today.AddDays(6));
            // An ampersand and angle brackets in the name check that it comes back unchanged after
            // being saved to XML.
            Register(main, "menuDataRegist", "三つ目 & <x>", 3000, Today.AddDays(7), Today.AddDays(7), Today.AddDays(7));

            Forms.Select(main, "二つ目");
            // Renames only: a goal of -1 and default dates leave the rest of the entry as it was.
            Register(main, "menuDataEdit", "二つ目（改）", -1, default(DateTime), default(DateTime), default(DateTime));
            Forms.Select(main, "一つ目");
            // Checking cbDelete and pressing OK deletes the selected entry.
            Register(main, "menuDataEdit", null, -1, default(DateTime), default(DateTime), default(DateTime),
                f => DialogDriver.Find<CheckBox>(f, "cbDelete").Checked = true);
            Assert.Equal(new[] { "二つ目（改）", "三つ目 & <x>" }, Forms.Rows(main).Select(r => r[0]));

            // Show-all lists the deleted entry again, so deleting marks the entry rather than
            // dropping it; the second click switches the view back.
            Forms.Menu(main, "menuViewAll").PerformClick();
            Assert.Equal(new[] { "一つ目", "二つ目（改）", "三つ目 & <x>" }, Forms.Rows(main).Select(r => r[0]));
            Forms.Menu(main, "menuViewAll").PerformClick();

            // The window size and first column width are changed before Close so that the restart
            // can check they were stored.
            main.Size = new Size(900, 520);
            DialogDriver.Find<ListView>(main, "listView").Columns[0].Width = 210;
            main.Close();

            // Starting again on the same file checks that the deletion, the rename, the running
            // timer and the layout all came back.
            main = Start(data);
            Assert.Equal(new[] { "二つ目（改）", "三つ目 & <x>" }, Forms.Rows(main).Select(r => r[0]));
            Assert.True(((Timer)Forms.Field(main, "timer")).Enabled);
            Assert.Equal(new Size(900, 520), main.Size);
            Assert.Equal(210, Forms.List(main).Columns[0].Width);
            main.Close();
        }

        [Fact]
        public void DoubleClickDoesWhatTheSettingSaysAndAboutShowsTheProgram()
        {
            StoryDeadline.frmMain main = Start(NewDataFile());
            Register(main, "menuDataRegist", "賞", 1000, Today, Today, Today);
            // 3 makes a double-click open the registration dialog, which the handler cancels.
            Settings.Default.frmMain_listView_DClick = 3;
            Forms.Select(main, "賞");
            using (var driver = new DialogDriver().On(f => f is frmRegist, f => DialogDriver.Click(f, "btnCancel")))
            {
                Forms.DoubleClick(main);
                Assert.True(driver.Done);
            }
            Settings.Default.frmMain_listView_DClick = 0;

            string title = null;
            using (var driver = new DialogDriver().On(f => f is StoryDeadline.frmAbout, f =>
            {
                title = DialogDriver.Find<Label>(f, "labelTitle").Text;
                DialogDriver.Click(f, "OK");
            }))
            {
                Forms.Menu(main, "menuHelpAbout").PerformClick();
            }
            Assert.Equal("Story Deadline - 締切管理 -", title);
            main.Close();
        }

        [Fact]
        public void TheStoreKeepsEntriesApartAndLeavesThePlaceholderOut()
        {
            // The store takes its file from this setting, so it is set before CLilac is built.
            Settings.Default.xmlFileName = NewDataFile();
            var lilac = new CLilac();
            CDeadlineData[] dd = lilac.dbSelect();
            // A file with an empty root gives one placeholder entry whose bData is false.
            Assert.False(Assert.Single(dd).bData);
            lilac.dbSave(dd);
            // Saving the placeholder and reading the file again still gives a single placeholder,
            // so it is not written as a real entry.
            Assert.False(Assert.Single(new CLilac().dbSelect()).bData);

            // Two entries registered in one session, then the second edited: both stay.
            dd = lilac.dbInsert(dd, new CDeadlineData { name = "A" });
            lilac.dbSave(dd);
            // B is given guid 7 explicitly; A's guid is left to the store.
            dd = lilac.dbInsert(dd, new CDeadlineData { name = "B", guid = 7 });
            lilac.dbSave(dd);
            // dd[1] is B, so the update targets the second entry added in this session, and both
            // names must survive the save.
            dd[1].name = "B2";
            dd = lilac.dbUpdate(dd, dd[1]);
            lilac.dbSave(dd);
            Assert.Equal(new[] { "A", "B2" }, new CLilac().dbSelect().Select(d => d.name));

            // checkItem is false for guid 7, which B holds, and for -1, and true for the unused 8.
            Assert.False(lilac.checkItem(dd, 7));
            Assert.False(lilac.checkItem(dd, -1));
            Assert.True(lilac.checkItem(dd, 8));
        }
    }
}
