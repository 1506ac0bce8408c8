// 代用品（stand-in）：物語エディタ本体のうち、プラグインを動かす部分だけ。
// 物語ファイルをツリーに読み、プラグインDLLを読み込んでinitを呼び、menu/configMenuをメニューに並べ、
// クリックでrun/configを呼ぶ。ノード選択時はisNodeOpenのプラグインを実行する。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using CPlugIn2;
using StoryEditorCore;

namespace StoryEditor
{
    public class frmEditor : Form
    {
        private string strXmlFileName;
        private List<IStoryEditorPlugin2> plugins = new List<IStoryEditorPlugin2>();
        private Dictionary<IStoryEditorPlugin2, string> pluginFiles = new Dictionary<IStoryEditorPlugin2, string>();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusPlugin;

        /// <summary>
        /// 物語ファイルとプラグインを読み込む
        /// </summary>
        public frmEditor(string xmlFileName, string[] dllFileNames)
        {
            InitializeComponent();
            strXmlFileName = xmlFileName == "" ? "" : Path.GetFullPath(xmlFileName);
            if (strXmlFileName != "")
            {
                loadStory(strXmlFileName);
            }
            foreach (string dll in dllFileNames)
            {
                loadPlugin(Path.GetFullPath(dll));
            }
        }

        /// <summary>
        /// 物語ファイル &lt;story&gt;&lt;node title body storyType&gt;...&lt;/story&gt; をツリーにする
        /// </summary>
        public void loadStory(string xmlFileName)
        {
            treeView.Nodes.Clear();
            addNodes(XDocument.Load(xmlFileName).Root, treeView.Nodes);
            treeView.ExpandAll();
        }

        private static void addNodes(XElement parent, TreeNodeCollection nodes)
        {
            foreach (XElement e in parent.Elements("node"))
            {
                CStoryBoard board = new CStoryBoard();
                board.title = (string)e.Attribute("title") ?? "";
                board.body = (string)e.Attribute("body") ?? "";
                board.storyType = (string)e.Attribute("storyType") ?? "";
                TreeNode node = nodes.Add(board.title);
                node.Tag = board;
                addNodes(e, node.Nodes);
            }
        }

        /// <summary>
        /// プラグインDLLのIStoryEditorPlugin2クラスを作り、メニューに並べる
        /// </summary>
        public void loadPlugin(string dllFileName)
        {
            Assembly asm = Assembly.LoadFrom(dllFileName);
            foreach (Type t in asm.GetTypes().Where(t => typeof(IStoryEditorPlugin2).IsAssignableFrom(t) && !t.IsAbstract))
            {
                IStoryEditorPlugin2 plugin = (IStoryEditorPlugin2)Activator.CreateInstance(t);
                if (!plugin.init(dllFileName))
                {
                    continue;
                }
                plugins.Add(plugin);
                pluginFiles[plugin] = dllFileName;
                string info = plugin.Version + " " + plugin.Copyright;
                addMenu(plugin.menu(dllFileName), info, (s, e) => runPlugin(plugin, true));
                if (plugin.isConfig)
                {
                    addMenu(plugin.configMenu(dllFileName), info, (s, e) => plugin.config(dllFileName));
                }
                statusPlugin.Text = Path.GetFileName(dllFileName) + " " + info;
            }
        }

        /// <summary>
        /// 同じ見出しの親メニューがあれば、その下に項目をまとめる
        /// </summary>
        private void addMenu(ToolStripMenuItem parent, string info, EventHandler click)
        {
            ToolStripMenuItem target = menuStrip.Items.OfType<ToolStripMenuItem>().FirstOrDefault(m => m.Text == parent.Text);
            if (target == null)
            {
                target = new ToolStripMenuItem(parent.Text, parent.Image);
                menuStrip.Items.Add(target);
            }
            foreach (ToolStripItem item in parent.DropDownItems.Cast<ToolStripItem>().ToArray())
            {
                item.ToolTipText = info;
                item.Click += click;
                target.DropDownItems.Add(item);
            }
        }

        /// <summary>
        /// 選択中のノードでプラグインを実行する
        /// </summary>
        public CStoryEditorPlugin2 runPlugin(IStoryEditorPlugin2 plugin, bool bMenu)
        {
            TreeNode node = treeView.SelectedNode;
            if (node == null)
            {
                return null;
            }
            CStoryBoard board = (CStoryBoard)node.Tag;
            CStoryEditorPlugin2 data = new CStoryEditorPlugin2();
            data.bMenu = bMenu;
            data.strDllFileName = pluginFiles[plugin];
            data.strXmlFileName = strXmlFileName;
            data.strNodeTypeName = board.storyType;
            data.strNodeTitle = board.title;
            data.strNodeFileName = board.body;
            data.treeNode = node;
            return plugin.run(data);
        }

        /// <summary>
        /// ノード選択時、isNodeOpenのプラグインを実行する
        /// </summary>
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            foreach (IStoryEditorPlugin2 plugin in plugins)
            {
                if (plugin.isNodeOpen)
                {
                    runPlugin(plugin, false);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.treeView = new System.Windows.Forms.TreeView();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusPlugin = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.ShowItemToolTips = true;
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.HideSelection = false;
            this.treeView.Name = "treeView";
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.statusPlugin });
            this.statusStrip.Name = "statusStrip";
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 360);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MainMenuStrip = this.menuStrip;
            this.Name = "frmEditor";
            this.Text = "物語エディタ（代用品）";
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
