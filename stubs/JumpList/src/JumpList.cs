// 代用品（stand-in）：WPF の System.Windows.Shell.JumpList / JumpTask。
// このマシンに Windows のタスクバーは無いので、Apply は渡された項目を標準出力に書くだけ。
using System;
using System.Collections.Generic;

namespace System.Windows.Shell
{
    public abstract class JumpItem
    {
        public string CustomCategory { get; set; }
    }

    public class JumpTask : JumpItem
    {
        public string Title { get; set; }
        public string ApplicationPath { get; set; }
        public string Arguments { get; set; }
        public string Description { get; set; }
        public string IconResourcePath { get; set; }
        public int IconResourceIndex { get; set; }
        public string WorkingDirectory { get; set; }
    }

    public class JumpList
    {
        public List<JumpItem> JumpItems { get; } = new List<JumpItem>();
        public bool ShowRecentCategory { get; set; }
        public bool ShowFrequentCategory { get; set; }

        /// <summary>
        /// タスクバーの代わりに、項目を標準出力に書く。
        /// </summary>
        public void Apply()
        {
            // This stub writes the items to standard output instead of registering them with the
            // Windows taskbar, which WPF's JumpList.Apply does.
            Console.WriteLine("JumpList: " + JumpItems.Count + " items (recent " + ShowRecentCategory + ", frequent " + ShowFrequentCategory + ")");
            foreach (JumpTask task in JumpItems)
            {
                Console.WriteLine("JumpTask: " + task.Title + " | " + task.Arguments + " | " + task.Description);
            }
        }
    }
}
