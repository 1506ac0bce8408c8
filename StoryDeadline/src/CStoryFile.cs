/*
 * Collects the body text of a story file's node tree. getText finds the start node by title, then
 * reads each node's body file from the story file's folder in document order. getCount measures
 * that same text.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace StoryDeadline
{
    /// <summary>
    /// 連動する作品ファイル（物語エディタの .sep）の本文を読む。
    /// ノードは &lt;node title body storyType&gt; の入れ子で、本文は同じフォルダの Shift_JIS のテキスト。
    /// </summary>
    public class CStoryFile
    {
        /// <summary>
        /// 開始ノード（空なら作品全体）から下の本文を、ツリーの順につないで返す。
        /// </summary>
        /// <param name="storyFileName">作品ファイル（最初のカンマより前がファイル名）</param>
        /// <param name="startNode">開始ノードのタイトル</param>
        public static string getText(string storyFileName, string startNode)
        {
            // Only the part before the first comma names the file; "a.sep,x" loads "a.sep".
            string fileName = storyFileName.Split(',')[0];
            XElement root = XDocument.Load(fileName).Root;
            if (startNode != "")
            {
                root = root.Descendants("node").FirstOrDefault(n => (string)n.Attribute("title") == startNode);
                if (root == null)
                {
                    return "";
                }
            }

            StringBuilder sb = new StringBuilder();
            // The start node comes first, then its descendants in document order.
            foreach (XElement node in new[] { root }.Concat(root.Descendants("node")))
            {
                string body = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(fileName)), (string)node.Attribute("body") ?? "");
                // Nodes without a body attribute, and body files that are missing, are skipped
                // without error.
                if (node.Attribute("body") != null && File.Exists(body))
                {
                    sb.Append(File.ReadAllText(body, Encoding.GetEncoding("shift_jis")));
                    sb.Append(Environment.NewLine);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 開始ノードから下の本文の文字数（改行は数えない）。
        /// </summary>
        public static int getCount(string storyFileName, string startNode)
        {
            // Line breaks are excluded, including the ones getText appends: "ab\r\nc" counts 3.
            return getText(storyFileName, startNode).Count(c => c != '\r' && c != '\n');
        }
    }
}
