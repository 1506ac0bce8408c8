/*
 * Exports the test story through the PDF plug-in's form and reads the result back with poppler's
 * pdftotext and PdfSharpCore. Export types the file name, presses Run, answers OK to the message
 * captioned エクスポート, then closes the form, and it asserts that all of these steps ran. The tests
 * then check that titles and bodies come out in tree order, that long text wraps across pages, and
 * that an empty name writes nothing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CPdf;
using CPlugIn2;
using Xunit;

namespace StorySuite.Tests
{
    public class CPdfTests
    {
        private static readonly string Dll = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CPdf.dll");

        private static CStoryEditorPlugin2 Export(Story story, string fileName)
        {
            using (var driver = new DialogDriver()
                .On(f => f is CPdf.frmMain, f =>
                {
                    DialogDriver.Find<TextBox>(f, "txtFileName").Text = fileName;
                    DialogDriver.Click(f, "btnRun");
                })
                .Press("エクスポート", "OK")
                .On(f => f is CPdf.frmMain, f => DialogDriver.Click(f, "btnClose")))
            {
                // run blocks while the form is shown modally; the driver plays the steps
                // meanwhile.
                CStoryEditorPlugin2 result = new CPdfPlugin().run(story.Data(story.Root, Dll));
                // Every test goes through here, so even the empty-name export must raise a message
                // captioned エクスポート.
                Assert.True(driver.Done, string.Join(" | ", driver.Seen));
                return result;
            }
        }

        /// <summary>The text of a PDF file as poppler's pdftotext reads it.</summary>
        private static string PdfText(string fileName, int page)
        {
            // -f and -l limit the output to one page, and "-" sends the text to stdout; pdftotext
            // must be on PATH.
            var start = new ProcessStartInfo("pdftotext", $"-f {page} -l {page} \"{fileName}\" -")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            using (Process p = Process.Start(start))
            {
                // stdout is read to the end before WaitForExit, so a full pipe cannot stall the
                // child.
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return text;
            }
        }

        [Fact]
        public void ExportWritesTitlesAndBodiesInTreeOrderReadably()
        {
            var story = new Story();
            string output = story.Path2("out.pdf");
            CStoryEditorPlugin2 result = Export(story, output);
            // The form was left with btnClose, and the result reports Cancel.
            Assert.Equal(DialogResult.Cancel, result.result);

            // Lines are trimmed and blanks dropped, so only text and order are compared, not
            // layout.
            string[] lines = PdfText(output, 1).Split('\n').Select(l => l.Trim()).Where(l => l != "").ToArray();
            // Root, first child, second child, each title followed by its body; the Memo node is
            // exported too.
            Assert.Equal(new[] { "第一章", "吾輩は猫である。", "第一話", "名前はまだ無い。", "設定メモ", "猫と主人。" }, lines);
        }

        [Fact]
        public void LongBodiesWrapAndGoOnToTheNextPage()
        {
            var story = new Story();
            // Ten characters repeated 600 times make 6000, plus the 3-character ending: 6003
            // characters.
            string body = string.Concat(Enumerable.Repeat("あいうえおかきくけこ", 600)) + "おわり";
            File.WriteAllText(story.Path2("002.txt"), body, Story.ShiftJis);
            string output = story.Path2("long.pdf");
            Export(story, output);

            int pages;
            // Import mode is enough to count pages.
            using (var document = PdfSharpCore.Pdf.IO.PdfReader.Open(output, PdfSharpCore.Pdf.IO.PdfDocumentOpenMode.Import))
            {
                pages = document.PageCount;
            }
            Assert.True(pages >= 2);
            // Every line of page 1 is under 60 characters, so the body was wrapped.
            Assert.True(PdfText(output, 1).Split('\n').All(l => l.Length < 60));
            // The ending lands on the last page, so nothing was cut off.
            Assert.Contains("おわり", PdfText(output, pages));
        }

        [Fact]
        public void AnEmptyFileNameWritesNothingAndDoesNotCrash()
        {
            var story = new Story();
            Export(story, "");
            Assert.Empty(Directory.GetFiles(story.Folder, "*.pdf"));
        }
    }
}
