using System;
using System.IO;
using System.Windows.Forms;
using CPlugIn2;
using Xunit;

namespace StorySuite.Tests
{
    /// <summary>What the host reads of every plug-in: its menus and its config item.</summary>
    public class PluginTests
    {
        /// <summary>
        /// Each row holds the plug-in type, its DLL, the parent label, the menu item text and the
        /// config item text.
        /// </summary>
        public static readonly object[][] Plugins =
        {
            new object[] { typeof(CText.CTextFile), "CText.dll", "テキスト出力", "テキスト形式出力", "テキスト形式出力設定" },
            new object[] { typeof(CPdf.CPdfPlugin), "CPdf.dll", "PDF出力", "PDFプラグイン", "PDFプラグイン設定" },
            new object[] { typeof(CIllustrate.CIllustrateFile), "CIllustrate.dll", "イラスト管理", "イラスト管理", "イラスト管理設定" },
        };

        [Theory]
        [MemberData(nameof(Plugins))]
        public void MenusSitUnderTheirParentLabelWithTheIcon(Type type, string dll, string parent, string item, string configItem)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dll);
            var plugin = (IStoryEditorPlugin2)Activator.CreateInstance(type);
            Assert.True(plugin.init(path));
            Assert.True(plugin.isConfig);
            ToolStripMenuItem menu = plugin.menu(path);
            ToolStripMenuItem config = plugin.configMenu(path);
            Assert.Equal(parent, menu.Text);
            Assert.Equal(parent, config.Text);
            // The item and the config item are each the first entry under their parent.
            Assert.Equal(item, menu.DropDownItems[0].Text);
            Assert.Equal(configItem, config.DropDownItems[0].Text);
            Assert.NotNull(menu.DropDownItems[0].Image);
        }

        /// <summary>
        /// Only these two; the pictures plug-in's config opens its own settings dialog, as its
        /// tests show.
        /// </summary>
        [Theory]
        [InlineData(typeof(CText.CTextFile), "CText.dll")]
        [InlineData(typeof(CPdf.CPdfPlugin), "CPdf.dll")]
        public void ConfigShowsTheAboutBoxOfTheDll(Type type, string dll)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dll);
            var plugin = (IStoryEditorPlugin2)Activator.CreateInstance(type);
            string version = null, copyright = null;
            using (new DialogDriver().On(f => f is PluginLibrary.frmAbout, f =>
            {
                // Read inside the step, because the about box is closed right after.
                version = DialogDriver.Find<Label>(f, "labelVersion").Text;
                copyright = DialogDriver.Find<Label>(f, "labelCopyright").Text;
                DialogDriver.Click(f, "OK");
            }))
            {
                Assert.Equal(DialogResult.OK, plugin.config(path));
            }
            // Contains, so the label may carry more than the bare version text.
            Assert.Contains(plugin.Version, version);
            Assert.Equal(plugin.Copyright, copyright);
        }
    }
}
