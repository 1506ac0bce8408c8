/*
 * Adds a PDF output command to a story editor host: menu items and the about dialog come from
 * CPluginLibrary, and run shows a modal form over the host's plugin data, then returns that form's
 * data stamped with how the dialog closed.
 */
using System;
using System.Windows.Forms;
using CodePack;
using CPlugIn2;
using PluginLibrary;

namespace CPdf
{
    public class CPdfPlugin : IStoryEditorPlugin2
    {
        public string Version => "1.2.20.1125";

        public string Copyright => "2020- © Example Author";

        public bool isNodeOpen => false;

        public bool isConfig => true;

        public DialogResult config(string strDllFileName)
        {
            // Configuration opens the shared about dialog rather than a separate settings form.
            return new CPluginLibrary().showAbout(strDllFileName, "", "pdf.png");
        }

        public ToolStripMenuItem configMenu(string strDllFileName)
        {
            return new CPluginLibrary().getMenu("PDF出力", "PDFプラグイン設定",
                strDllFileName, "pdf.png");
        }

        //　◇初期化
        public bool init(string strDllFileName)
        {
            // No setup is done, so loading always succeeds.
            return true;
        }

        public ToolStripMenuItem menu(string strDllFileName)
        {
            return new CPluginLibrary().getMenu("PDF出力", "PDFプラグイン",
                strDllFileName, "pdf.png");
        }

        //　◇実行
        public CStoryEditorPlugin2 run(CStoryEditorPlugin2 mPluginData)
        {
            // The form is disposed when run returns, so its window handles are released.
            using (var frmMain = new frmMain(mPluginData))
            {
                var dmResult = frmMain.ShowDialog();
                // The data is read here, inside the using block, before the form is disposed.
                var mReceiptPluginData = frmMain.getPluginData();
                // Storing the dialog result lets the host tell a confirmed run from a cancelled
                // one.
                mReceiptPluginData.result = dmResult;
                return mReceiptPluginData;
            }
        }
    }
}
