/*
 * Builds a plugin's menu entry and shows its About dialog. Both use an icon loaded by getIcon from
 * the plugin DLL's own folder, which returns null rather than failing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PluginLibrary
{
    /// <summary>
    /// プラグイン共通処理
    /// </summary>
    public class CPluginLibrary
    {
        /// <summary>
        /// プラグインのメニューを作る。親の見出しの下に項目を置き、どちらにもアイコンを付ける。
        /// </summary>
        /// <param name="strParentText">親の見出し</param>
        /// <param name="strItemText">項目名</param>
        /// <param name="strDllFileName">プラグインのDLLファイル名</param>
        /// <param name="strIconFile">DLLと同じフォルダにあるアイコンファイル名</param>
        /// <returns>親メニュー（DropDownItems[0]が項目）</returns>
        public ToolStripMenuItem getMenu(string strParentText, string strItemText, string strDllFileName, string strIconFile)
        {
            // One Image is shared by the parent and the item; a null icon leaves both without one.
            Image icon = getIcon(strDllFileName, strIconFile);

            ToolStripMenuItem tsiItem = new ToolStripMenuItem(strItemText, icon);
            tsiItem.Tag = strDllFileName;

            ToolStripMenuItem tsiParent = new ToolStripMenuItem(strParentText, icon);
            tsiParent.DropDownItems.Add(tsiItem);
            return tsiParent;
        }

        /// <summary>
        /// プラグインのバージョン情報を表示する
        /// </summary>
        /// <param name="strDllFileName">プラグインのDLLファイル名</param>
        /// <param name="strTitle">タイトル（空の時はDLLの製品名）</param>
        /// <param name="strIconFile">DLLと同じフォルダにあるアイコンファイル名</param>
        public DialogResult showAbout(string strDllFileName, string strTitle, string strIconFile)
        {
            // The using block disposes the dialog once ShowDialog returns after the user closes
            // it.
            using (frmAbout f = new frmAbout(strDllFileName, strTitle, getIcon(strDllFileName, strIconFile)))
            {
                return f.ShowDialog();
            }
        }

        /// <summary>
        /// DLLと同じフォルダのアイコンを読む。無い場合はnull。
        /// </summary>
        private static Image getIcon(string strDllFileName, string strIconFile)
        {
            // Any error, such as an unreadable image or an invalid path, falls through to null.
            try
            {
                // A bare file name has an empty directory part, so the icon name is then resolved
                // relative to the current directory.
                string strPath = Path.Combine(Path.GetDirectoryName(strDllFileName), strIconFile);
                if (File.Exists(strPath))
                {
                    return Image.FromFile(strPath);
                }
            }
            catch
            {
            }
            return null;
        }
    }
}
