using System;
using System.Windows.Forms;
using CPlugIn2;

namespace CText {
	/// <summary>
	/// Plug-in entry point the host editor calls. The export form opens from run; config only shows
	/// the About box.
	/// </summary>
	public class CTextFile : IStoryEditorPlugin2 {
        // バージョン情報　●クラス[CTextFile]のプロパティ
        public string Version {
			get { return "1.2.20.1125"; }
		}
		// 著作権情報　●クラス[CTextFile]のプロパティ
		public string Copyright { 
			get { return "2020- © 山田はなこ"; }
		}
		// プラグインノードメニュー表示情報　●クラス[CTextFile]のプロパティ
		public bool isNodeOpen {
			get { return false; }
		}
		// 設定メニュー表示情報　●クラス[CTextFile]のプロパティ
		public bool isConfig { 
			get { return true; }
		}

		// 設定メニュー実行　●クラス[CTextFile]のメソッド
		public DialogResult config( string strDllFileName) {
			return new PluginLibrary.CPluginLibrary().showAbout( strDllFileName, "", "text.png");
		}
		// 設定メニュー取得　●クラス[CTextFile]のメソッド
		public ToolStripMenuItem configMenu( string strDllFileName) {
			return new PluginLibrary.CPluginLibrary().getMenu( "テキスト出力", "テキスト形式出力設定", strDllFileName, "text.png");
		}
		// プラグイン初期化　●クラス[CTextFile]のメソッド
		public bool init( string strDllFileName) {
			return true;
		}
		// プラグインノードメニュー取得　●クラス[CTextFile]のメソッド
		public ToolStripMenuItem menu( string strDllFileName) {
			return new PluginLibrary.CPluginLibrary().getMenu( "テキスト出力", "テキスト形式出力", strDllFileName, "text.png");
		}
		// プラグイン実行　●クラス[CTextFile]のメソッド
		public CStoryEditorPlugin2 run( CStoryEditorPlugin2 mPluginData) {
			// The form is modal, so run returns only after the user closes it, and then disposes it.
			using ( frmMain mForm = new frmMain( mPluginData)) {
				DialogResult mDResult = mForm.ShowDialog();
				CStoryEditorPlugin2 mDataPlugin2 = mForm.getPluginData();
				// The form's close result is copied onto the returned data so the host can see how the
				// dialog ended.
				mDataPlugin2.result = mDResult;
				return mDataPlugin2;
			}
		}
	}
}
