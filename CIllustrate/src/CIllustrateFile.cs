/*
 * Serves as a story editor plugin whose constructor ensures the settings folder exists and opens
 * the ini file that isNodeOpen reads. The menu and configMenu methods build items under the same
 * group label and icon. config shows a modal settings dialog, and run opens the main window and
 * returns the plugin data unchanged.
 */
using CodePack;
using CPlugIn2;
using PluginLibrary;
using System;
using System.IO;
using System.Windows.Forms;

namespace CIllustrate
{
	///<summary>プラグインクラス。</summary>
	public class CIllustrateFile : IStoryEditorPlugin2
	{
		private IniFile ini;
		///<summary>コンストラクタ。</summary>
		public CIllustrateFile()
		{
			var conf = CCodePack.localApplicationDataPath + @"\velroro.biz\StoryEditor\plugin\CIllustrate.ini";
			// The folder must exist before the ini file at this path is used; nothing happens if
			// it already exists.
			Directory.CreateDirectory(Path.GetDirectoryName(conf));
			this.ini = new IniFile(conf);
		}
		///<summary>Version。</summary>
		public string Version { get { return "1.1.20.1126"; } }
		///<summary>Copyright。</summary>
		public string Copyright { get { return "2020- © Sample Author"; } }
		///<summary>ノード展開。</summary>
		public bool isNodeOpen
		{
			get
			{
				// Only the exact value "1" counts as true; any other value gives false.
				return ini["config", "iniNodeOpen"] == "1";
			}
		}
		///<summary>コンフィグ。</summary>
		public bool isConfig { get { return true; } }
		///<summary>コンフィグ。</summary>
		public DialogResult config(string strDllFileName)
		{
			// The form is disposed once the modal dialog closes, after its result is taken.
			using (var r = new frmConfig(strDllFileName))
			{
				return r.ShowDialog();
			}
		}
		///<summary>コンフィグ。</summary>
		public ToolStripMenuItem configMenu(string strDllFileName)
		{
			return new CPluginLibrary().getMenu("イラスト管理", "イラスト管理設定", strDllFileName, "Illustrate.png");
		}
		///<summary>初期登録。</summary>
		public bool init(string strDllFileName)
		{
			return true;
		}
		///<summary>メニュー。</summary>
		public ToolStripMenuItem menu(string strDllFileName)
		{
			return new CPluginLibrary().getMenu("イラスト管理", "イラスト管理", strDllFileName, "Illustrate.png");
		}
		///<summary>実行。</summary>
		public CStoryEditorPlugin2 run(CStoryEditorPlugin2 mPluginData)
		{
			// Show does not wait for the window to close, so the same data object returns
			// immediately.
			new frmMain(mPluginData).Show();
			return mPluginData;
		}
	}
}
