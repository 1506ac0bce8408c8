/*
 * Drives the pictures plug-in through its real forms. Each test builds a fresh Story and opens the
 * window of the root node with Open. It plays the edit dialog with Edit, then checks the list rows
 * from Listed, the copies in the story folder and the names stored in 001.ini. Picture makes small
 * solid PNG inputs, Type fills the file name box, and Drop calls the private drag-drop handler.
 * The last test also covers the config dialog and opening on a node select, where bMenu is false.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CIllustrate;
using CodePack;
using Xunit;

namespace StorySuite.Tests
{
    public class CIllustrateTests
    {
        /// <summary>
        /// Handed to the plug-in as strDllFileName; it is built from the test's base directory, so
        /// the DLL must sit beside the test binaries.
        /// </summary>
        private static readonly string Dll = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CIllustrate.dll");

        private static string Picture(string folder, string name, Color color)
        {
            // Bitmap.Save fails when the folder is missing, so it is made first; CreateDirectory
            // does nothing when the folder exists, so red and blue can share "in".
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, name);
            using (var bitmap = new Bitmap(8, 8))
            {
                using (var g = Graphics.FromImage(bitmap))
                {
                    // Clear fills every pixel, so pixel (0,0) later tells which source file ended
                    // up in the story folder.
                    g.Clear(color);
                }
                bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
            return path;
        }

        /// <summary>Opens the pictures window of the top node as the host does from its menu.</summary>
        private static CIllustrate.frmMain Open(Story story, bool bMenu = true)
        {
            var data = story.Data(story.Root, Dll);
            // Data always sets bMenu true; false stands for the window being opened by a node
            // select instead of the menu.
            data.bMenu = bMenu;
            new CIllustrateFile().run(data);
            // run returns while the window stays open, so DoEvents lets it show before OpenForms
            // is searched.
            Application.DoEvents();
            // Newest pictures window, or null when run opened none (the node-select case with no
            // pictures).
            return Application.OpenForms.OfType<CIllustrate.frmMain>().LastOrDefault();
        }

        private static string[] Listed(Form main)
        {
            // Each row becomes "name|file", e.g. "青い絵|blue.png", sorted so assertions do not
            // depend on list order.
            return DialogDriver.Find<ListView>(main, "listView").Items.Cast<ListViewItem>()
                .Select(i => i.Text + "|" + i.SubItems[1].Text).OrderBy(s => s).ToArray();
        }

        /// <summary>Presses a button of the pictures window and plays the picture dialog.</summary>
        private static void Edit(Form main, string button, Action<Form> step, params string[] answers)
        {
            // Steps run strictly in queue order: the caller's step, then one press per answer on a
            // message captioned イラスト管理, then Save; answers must therefore reply to boxes raised
            // before Save is clicked.
            using (var driver = new DialogDriver())
            {
                driver.On(f => f is frmEditImage, step);
                foreach (string answer in answers)
                {
                    driver.Press("イラスト管理", answer);
                }
                driver.On(f => f is frmEditImage, f => DialogDriver.Click(f, "btnSave"));
                // The button opens the dialog modally, so Click returns only after the driver's
                // timer has played every step.
                DialogDriver.Click(main, button);
                // Done is false when a step never matched; Seen then lists the captions the steps
                // did match.
                Assert.True(driver.Done, string.Join(" | ", driver.Seen));
            }
        }

        private static void Type(Form f, string fileName)
        {
            DialogDriver.Find<TextBox>(f, "txtImageFileName").Text = fileName;
        }

        private static void Drop(Form f, string fileName)
        {
            // A FileDrop payload holding one path, the same shape a real file drag carries.
            var e = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { fileName }), 0, 0, 0, DragDropEffects.All, DragDropEffects.All);
            // No real drag can be made in a test, so the private handler is called by reflection
            // with the form as sender.
            typeof(frmEditImage).GetMethod("pictureBox_DragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f, e });
        }

        [Fact]
        public void PicturesTypedOrDroppedAreCopiedRecordedAndListedAgain()
        {
            var story = new Story();
            // Sources live in the "in" subfolder, so a file found at the story folder's top level
            // can only be a copy.
            string red = Picture(story.Path2("in"), "red.png", Color.Red);
            string blue = Picture(story.Path2("in"), "blue.png", Color.Blue);

            CIllustrate.frmMain main = Open(story);
            // No name typed, so the list shows the file name in both columns: "red.png|red.png".
            Edit(main, "btnAdd", f => Type(f, red));
            Edit(main, "btnAdd", f => { Drop(f, blue); DialogDriver.Find<TextBox>(f, "txtImageName").Text = "青い絵"; });
            Assert.Equal(new[] { "red.png|red.png", "青い絵|blue.png" }, Listed(main));
            main.Close();

            Assert.True(File.Exists(story.Path2("red.png")));
            Assert.True(File.Exists(story.Path2("blue.png")));
            // The display name is stored under section Image, keyed by the copied file's name.
            Assert.Equal("青い絵", new IniFile(story.Path2("001.ini"))["Image", "blue.png"]);
            // A second window has to rebuild the same rows from the stored names and files.
            main = Open(story);
            Assert.Equal(new[] { "red.png|red.png", "青い絵|blue.png" }, Listed(main));
            main.Close();
        }

        [Fact]
        public void ASameNamedFileWarnsAndOffersTheStoredName()
        {
            var story = new Story();
            CIllustrate.frmMain main = Open(story);
            // Two different files share the name cat.png: red from folder a, green from folder b.
            Edit(main, "btnAdd", f => { Type(f, Picture(story.Path2("a"), "cat.png", Color.Red)); DialogDriver.Find<TextBox>(f, "txtImageName").Text = "猫"; });
            // "OK" answers the same-name warning; the row keeps the name 猫 given the first time.
            Edit(main, "btnAdd", f => Type(f, Picture(story.Path2("b"), "cat.png", Color.Green)), "OK");
            Assert.Equal(new[] { "猫|cat.png" }, Listed(main));
            using (var image = new Bitmap(story.Path2("cat.png")))
            {
                // Green at (0,0) shows the second copy replaced the first.
                Assert.Equal(Color.Green.ToArgb(), image.GetPixel(0, 0).ToArgb());
            }
            main.Close();
        }

        [Fact]
        public void EditingKeepsTheFileAndChangesTheName()
        {
            var story = new Story();
            CIllustrate.frmMain main = Open(story);
            Edit(main, "btnAdd", f => Type(f, Picture(story.Path2("in"), "cat.png", Color.Red)));
            // btnEdit acts on the selected row, so the only row is selected first.
            DialogDriver.Find<ListView>(main, "listView").Items[0].Selected = true;
            bool locked = false;
            Edit(main, "btnEdit", f =>
            {
                // Read inside the step, because the dialog is gone once Save closes it.
                locked = !DialogDriver.Find<TextBox>(f, "txtImageFileName").Enabled;
                DialogDriver.Find<TextBox>(f, "txtImageName").Text = "三毛猫";
            });
            Assert.True(locked);
            Assert.Equal(new[] { "三毛猫|cat.png" }, Listed(main));
            Assert.Equal("三毛猫", new IniFile(story.Path2("001.ini"))["Image", "cat.png"]);
            main.Close();
        }

        [Fact]
        public void SavingWithNoFileOrAMissingFileCopiesNothing()
        {
            var story = new Story();
            CIllustrate.frmMain main = Open(story);
            // An empty step, so Save is pressed with no file name at all.
            Edit(main, "btnAdd", f => { });
            // A path inside the story folder that was never written.
            Edit(main, "btnAdd", f => Type(f, story.Path2("none.png")));
            Assert.Empty(Listed(main));
            // No picture was added, so no INI file may be created either.
            Assert.False(File.Exists(story.Path2("001.ini")));
            main.Close();
        }

        [Fact]
        public void TheConfigOptionDecidesWhetherNodeSelectOpensTheWindow()
        {
            // One instance across both passes, so isNodeOpen reflects the last config run.
            var plugin = new CIllustrateFile();
            foreach (bool check in new[] { true, false })
            {
                using (var driver = new DialogDriver().On(f => f is frmConfig, f =>
                {
                    DialogDriver.Find<CheckBox>(f, "cbNodeOpen").Checked = check;
                    // btnClose ends the config dialog; config still returns OK.
                    DialogDriver.Click(f, "btnClose");
                }))
                {
                    Assert.Equal(DialogResult.OK, plugin.config(Dll));
                }
                Assert.Equal(check, plugin.isNodeOpen);
            }

            // Opened by a node select, the window stays only when the node has pictures.
            var story = new Story();
            Assert.Null(Open(story, false));
            // From the menu the window opens even though the node has no pictures.
            Open(story).Close();
            File.Copy(Picture(story.Path2("in"), "cat.png", Color.Red), story.Path2("cat.png"));
            // The picture is put in place and recorded by hand, so no dialog is needed.
            new IniFile(story.Path2("001.ini"))["Image", "cat.png"] = "猫";
            CIllustrate.frmMain main = Open(story, false);
            Assert.NotNull(main);
            main.Close();
        }
    }
}
