/*
 * Runs the text export plug-in through its form and checks the Shift_JIS file it writes. Fill sets
 * every header and footer box and the option checkboxes, types the file name and presses Run.
 * Export answers Yes to the テキストエクスポート question and OK to the エクスポート message, then closes the
 * form. The tests cover the exact output layout, how the two options choose nodes, settings coming
 * back on the next open, and a refused overwrite.
 */
using System.IO;
using System.Windows.Forms;
using CPlugIn2;
using CText;
using Xunit;

namespace StorySuite.Tests
{
    public class CTextTests
    {
        private static readonly string Dll = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "CText.dll");

        /// <summary>Fills the export form as a user would and presses Run.</summary>
        private static void Fill(Form f, string fileName, bool fullNode, bool nodeStory)
        {
            DialogDriver.Find<CheckBox>(f, "cbFullNode").Checked = fullNode;
            DialogDriver.Find<CheckBox>(f, "cbNodeStory").Checked = nodeStory;
            // Always on; the expected text below shows child nodes indented by one tab.
            DialogDriver.Find<CheckBox>(f, "cbTitleTab").Checked = true;
            DialogDriver.Find<TextBox>(f, "txtHeader").Text = "【頭】";
            DialogDriver.Find<TextBox>(f, "txtTitleHeader").Text = "TH";
            DialogDriver.Find<TextBox>(f, "txtTitleFooter").Text = "TF";
            DialogDriver.Find<TextBox>(f, "txtBodyHeader").Text = "BH";
            DialogDriver.Find<TextBox>(f, "txtBodyFooter").Text = "BF";
            DialogDriver.Find<TextBox>(f, "txtFooter").Text = "【尾】";
            DialogDriver.Find<TextBox>(f, "txtFileName").Text = fileName;
            DialogDriver.Click(f, "btnRun");
        }

        private static CStoryEditorPlugin2 Export(Story story, string fileName, bool fullNode, bool nodeStory)
        {
            using (var driver = new DialogDriver()
                .On(f => f is frmMain, f => Fill(f, fileName, fullNode, nodeStory))
                .Press("テキストエクスポート", "Yes")
                .Press("エクスポート", "OK")
                .On(f => f is frmMain, f => DialogDriver.Click(f, "btnClose")))
            {
                // run returns after the driver closes the form.
                CStoryEditorPlugin2 result = new CTextFile().run(story.Data(story.Root, Dll));
                Assert.True(driver.Done, string.Join(" | ", driver.Seen));
                return result;
            }
        }

        [Fact]
        public void ExportWritesHeadersIndentsAndStoryNodesOnlyInShiftJis()
        {
            var story = new Story();
            string output = story.Path2("out.txt");
            CStoryEditorPlugin2 result = Export(story, output, true, true);

            // The form was left with btnClose, and the result reports Cancel.
            Assert.Equal(DialogResult.Cancel, result.result);
            string nl = System.Environment.NewLine;
            // Traced output: the header 【頭】 runs straight into the first TH; each node gives a
            // TH/title/TF block and a BH/body/BF block; the child's lines begin with a tab; the
            // Memo node is left out because nodeStory is true; a lone tab line comes before the
            // footer, which has no newline after it.
            string expected = "【頭】TH" + nl + "第一章" + nl + "TF" + nl + "BH" + nl + "吾輩は猫である。" + nl + "BF" + nl
                + "\tTH" + nl + "\t第一話" + nl + "\tTF" + nl + "\tBH" + nl + "\t名前はまだ無い。" + nl + "\tBF" + nl + "\t" + nl
                + "【尾】";
            Assert.Equal(expected, File.ReadAllText(output, Story.ShiftJis));
        }

        [Fact]
        public void AllTypesAndTheSelectedNodeAloneFollowTheOptions()
        {
            var story = new Story();
            string output = story.Path2("all.txt");
            // fullNode on and nodeStory off, so the Memo body is written as well.
            Export(story, output, true, false);
            Assert.Contains("猫と主人。", File.ReadAllText(output, Story.ShiftJis));

            string single = story.Path2("single.txt");
            // Both options off, so only the selected root's own text is written, without its
            // child.
            Export(story, single, false, false);
            string text = File.ReadAllText(single, Story.ShiftJis);
            Assert.Contains("吾輩は猫である。", text);
            Assert.DoesNotContain("第一話", text);
        }

        [Fact]
        public void SettingsAreBackWhenTheFormOpensAgain()
        {
            var story = new Story();
            // First run with fullNode off and a file inside the story folder.
            Export(story, story.Path2("out.txt"), false, true);
            string header = null, folder = null;
            bool fullNode = true;
            // This driver only reads the form and closes it, so no answers are queued.
            using (new DialogDriver().On(f => f is frmMain, f =>
            {
                header = DialogDriver.Find<TextBox>(f, "txtHeader").Text;
                folder = DialogDriver.Find<TextBox>(f, "txtFileName").Text;
                fullNode = DialogDriver.Find<CheckBox>(f, "cbFullNode").Checked;
                DialogDriver.Click(f, "btnClose");
            }))
            {
                new CTextFile().run(story.Data(story.Root, Dll));
            }
            Assert.Equal("【頭】", header);
            // The file name box comes back holding the folder of the last export, not the full
            // file path.
            Assert.Equal(story.Folder, folder);
            Assert.False(fullNode);
        }

        [Fact]
        public void AnExistingFileIsKeptWhenOverwriteIsRefused()
        {
            var story = new Story();
            string output = story.Path2("keep.txt");
            // An existing file; "No" to the エクスポート question must leave it untouched.
            File.WriteAllText(output, "keep");
            using (var driver = new DialogDriver()
                .On(f => f is frmMain, f => Fill(f, output, true, true))
                .Press("エクスポート", "No")
                .On(f => f is frmMain, f => DialogDriver.Click(f, "btnClose")))
            {
                new CTextFile().run(story.Data(story.Root, Dll));
                Assert.True(driver.Done, string.Join(" | ", driver.Seen));
            }
            Assert.Equal("keep", File.ReadAllText(output));
        }
    }
}
