/*
 * Small shared helpers: the local application-data folder path, and opening a file or URL with its
 * associated program, with failures shown in a message box instead of thrown.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace CodePack
{
    /// <summary>
    /// 共通処理
    /// </summary>
    public class CCodePack
    {
        /// <summary>
        /// ローカルのアプリケーションデータフォルダ（末尾に区切り文字なし）
        /// </summary>
        public static string localApplicationDataPath
        {
            get
            {
                // Trailing separators are trimmed so callers can append their own.
                return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData).TrimEnd('\\', '/');
            }
        }

        /// <summary>
        /// ファイルやURLを関連付けされたプログラムで開く
        /// </summary>
        /// <param name="strFileName">ファイル名/URL</param>
        public static void shell(string strFileName)
        {
            try
            {
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    // Mono の関連付け起動は実行ファイルとして開こうとするので、xdg-open に渡す
                    Process.Start(new ProcessStartInfo("xdg-open", "\"" + strFileName + "\"") { UseShellExecute = false });
                }
                else
                {
                    Process.Start(strFileName);
                }
            }
            catch (Exception e)
            {
                // Any start failure, such as no associated program, is reported with the target
                // name and not rethrown.
                MessageBox.Show(strFileName + Environment.NewLine + e.Message);
            }
        }
    }
}
