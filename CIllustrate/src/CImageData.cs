using CodePack;
using CPlugIn2;
using System.Windows.Forms;

namespace CIllustrate
{
	/// <summary>
	/// ノード詳細情報クラス。
	/// </summary>
	public class CImageData
	{
		/// <summary>プラグインのデータ。</summary>
		public CStoryEditorPlugin2 pData { get; set; }
		/// <summary>イメージファイル名。</summary>
		public string imageFileName { get; set; }
		/// <summary>イメージ名称。</summary>
		public string imageName { get; set; }
		/// <summary>IniNode。</summary>
		public IniFile iniNode { get; set; }
		/// <summary>ListViewItem。</summary>
		public ListViewItem item { get; set; }
		/// <summary>コンストラクタ。</summary>
		public CImageData() { }
	}
}
