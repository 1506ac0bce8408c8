using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CPlugIn2;
using StoryEditorCore;

namespace StorySuite.Tests
{
    /// <summary>
    /// A story file made for a test in its own folder (the story file format: nested node elements,
    /// Shift_JIS body files beside it), and the tree and plug-in data the host builds from it.
    /// </summary>
    public sealed class Story
    {
        public static readonly Encoding ShiftJis = Encoding.GetEncoding("shift_jis");
        public readonly string Folder;
        public readonly string XmlFileName;
        public readonly TreeNode Root;

        static Story()
        {
            Sandbox.Init();
        }

        /// <summary>第一章 (Story) with 第一話 (Story) and 設定メモ (Memo) under it.</summary>
        public Story()
        {
            Folder = Path.Combine(Path.GetTempPath(), "story-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            XmlFileName = Path.Combine(Folder, "test.sep");
            File.WriteAllText(XmlFileName, "<story><node title=\"第一章\" body=\"001.txt\" storyType=\"Story\">"
                + "<node title=\"第一話\" body=\"002.txt\" storyType=\"Story\" />"
                + "<node title=\"設定メモ\" body=\"003.txt\" storyType=\"Memo\" /></node></story>");
            File.WriteAllText(Path.Combine(Folder, "001.txt"), "吾輩は猫である。", ShiftJis);
            File.WriteAllText(Path.Combine(Folder, "002.txt"), "名前はまだ無い。", ShiftJis);
            File.WriteAllText(Path.Combine(Folder, "003.txt"), "猫と主人。", ShiftJis);
            Root = Node("第一章", "001.txt", "Story");
            Root.Nodes.Add(Node("第一話", "002.txt", "Story"));
            Root.Nodes.Add(Node("設定メモ", "003.txt", "Memo"));
        }

        private static TreeNode Node(string title, string body, string storyType)
        {
            return new TreeNode(title) { Tag = new CStoryBoard { title = title, body = body, storyType = storyType } };
        }

        public string Path2(string name) => Path.Combine(Folder, name);

        /// <summary>The data the host hands to run for a node.</summary>
        public CStoryEditorPlugin2 Data(TreeNode node, string dllFileName)
        {
            CStoryBoard board = (CStoryBoard)node.Tag;
            return new CStoryEditorPlugin2
            {
                bMenu = true,
                strDllFileName = dllFileName,
                strXmlFileName = XmlFileName,
                strNodeTypeName = board.storyType,
                strNodeTitle = board.title,
                strNodeFileName = board.body,
                treeNode = node,
            };
        }
    }
}
