// 代用品（stand-in）：物語エディタ本体の起動。本物のホストは作り直さない。
using System;
using System.Linq;
using System.Windows.Forms;

namespace StoryEditor
{
    static class Program
    {
        /// <summary>
        /// StoryEditor.exe 物語ファイル.sep プラグイン.dll ...
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmEditor(args.Length > 0 ? args[0] : "", args.Skip(1).ToArray()));
        }
    }
}
