/*
 * Plain settable property bag for a plug-in call: it holds file names, node details, a file list,
 * a tree node and a dialog result, and is both passed to and returned by the interface's run
 * method.
 */
using System.Windows.Forms;

namespace CPlugIn2
{
    public class CStoryEditorPlugin2
    {
        public bool bMenu { get; set; }
        public string strDllFileName { get; set; }
        public string strXmlFileName { get; set; }
        public string strNodeTypeName { get; set; }
        public int strNodeTypeNumber { get; set; }
        public string strNodeTitle { get; set; }
        public string strNodeFileName { get; set; }
        public string[] allFileList { get; set; }
        public TreeNode treeNode { get; set; }
        public DialogResult result { get; set; }

    }
}
