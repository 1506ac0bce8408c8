/*
 * Exports a story tree, starting at the plugin's current tree node, into one Shift_JIS text file,
 * wrapped in user-defined header and footer text. The constructor keeps the plugin data and opens
 * a per-user ini file. Load restores the window position and the last options from that file. The
 * run button confirms the export, saves the options, then builds the whole output string by
 * walking the node tree before writing it in one go. Closing the form stores the position and
 * options again, so settings persist whether or not an export ran.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CodePack;
using CPlugIn2;
using StoryEditorCore;

namespace CText
{
	public class frmMain : Form
	{
		// メンバー変数
		private CStoryEditorPlugin2	pData = null;
		/// <summary>
		/// Settings store shared by load, save and closing; every key lives in section "frmMain"
		/// and every value is a string.
		/// </summary>
		private IniFile		ini;
		
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.CheckBox cbFullNode;
		private System.Windows.Forms.CheckBox cbNodeStory;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtBodyFooter;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.CheckBox cbTitleTab;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtTitleFooter;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtTitleHeader;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtFooter;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtHeader;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtFileName;
		private System.Windows.Forms.Button btnFileName;
		private System.Windows.Forms.Button btnAbout;
		private System.Windows.Forms.Button btnRun;
		private System.Windows.Forms.TextBox txtBodyHeader;
		private System.Windows.Forms.Button btnClose;
		
		// frmMain表示位置情報初期化　●クラスfrmMain：初期化・制御用メソッド
		private void frmInit()
		{
			// Stored as "x,y". For example "120,45" places the form at (120,45).
			string wPos = ini["frmMain", "Location"];
			
			int x = 0, y = 0;
			if ( wPos != "") {
				string[] positions = wPos.Split( ',');
				
				// Bad input leaves zeros: "abc" fails on x and gives (0,0), while "120" sets x and
				// then fails reading the missing second part, giving (120,0).
				try {
					x = int.Parse( positions[0]);
					y = int.Parse( positions[1]);
				}
				catch {
				}
			}
			this.Location = new System.Drawing.Point( x, y);
		}
		// 初期データ読込　●クラスfrmMain：初期化・制御用メソッド
		private void loadData()
		{
			string	wFullNode = ini["frmMain", "iniFullNode"];
			string	wNodeStory = ini["frmMain", "iniNodeStory"];
			string	wHeader = ini["frmMain", "iniHeader"];
			string	wTitleHeader = ini["frmMain", "iniTitleHeader"];
			string	wBodyHeader = ini["frmMain", "iniBodyHeader"];
			string	wTitleTab = ini["frmMain", "iniTitleTab"];
			string	wBodyFooter = ini["frmMain", "iniBodyFooter"];
			string	wTitleFooter = ini["frmMain", "iniTitleFooter"];
			string	wFooter = ini["frmMain", "iniFooter"];
			string	wFileName = ini["frmMain", "iniFileName"];
			
			// Any stored value other than "0" checks the box, so only an explicit "0" unchecks it;
			// the same rule applies to the other two checkboxes.
			if ( wFullNode == "0") {
				this.cbFullNode.Checked = false;
			}
			else {
				this.cbFullNode.Checked = true;
			}
			if ( wNodeStory == "0") {
				this.cbNodeStory.Checked = false;
			}
			else {
				this.cbNodeStory.Checked = true;
			}
			if ( wTitleTab == "0") {
				this.cbTitleTab.Checked = false;
			}
			else {
				this.cbTitleTab.Checked = true;
			}
			this.txtFileName.Text = wFileName;
			// Multiline texts are stored on one line with newlines encoded as "<br />"; this
			// decodes them and is the inverse of saveData.
			this.txtHeader.Text = wHeader.Replace( "<br />", System.Environment.NewLine);
			this.txtTitleHeader.Text = wTitleHeader.Replace( "<br />", System.Environment.NewLine);
			this.txtBodyHeader.Text = wBodyHeader.Replace( "<br />", System.Environment.NewLine);
			this.txtBodyFooter.Text = wBodyFooter.Replace( "<br />", System.Environment.NewLine);
			this.txtTitleFooter.Text = wTitleFooter.Replace( "<br />", System.Environment.NewLine);
			this.txtFooter.Text = wFooter.Replace( "<br />", System.Environment.NewLine);
		}
		// 初期データ保存　●クラスfrmMain：初期化・制御用メソッド
		private void saveData()
		{
			// Called both before an export and on closing, so options persist either way;
			// checkboxes become "1" or "0", matching what loadData reads.
			string	wFullNode, wNodeStory, wHeader, wTitleHeader, wBodyHeader, wTitleTab, wBodyFooter, wTitleFooter, wFooter, wFileName;
			if ( this.cbFullNode.Checked) {
				wFullNode = "1";
			}
			else {
				wFullNode = "0";
			}
			ini["frmMain", "iniFullNode"] = wFullNode;
			if ( this.cbNodeStory.Checked) {
				wNodeStory = "1";
			}
			else {
				wNodeStory = "0";
			}
			ini["frmMain", "iniNodeStory"] = wNodeStory;
			wHeader = this.txtHeader.Text.Replace( System.Environment.NewLine, "<br />");
			ini["frmMain", "iniHeader"] = wHeader;
			wTitleHeader = this.txtTitleHeader.Text.Replace( System.Environment.NewLine, "<br />");
			ini["frmMain", "iniTitleHeader"] = wTitleHeader;
			wBodyHeader = this.txtBodyHeader.Text.Replace( System.Environment.NewLine, "<br />");
			ini["frmMain", "iniBodyHeader"] = wBodyHeader;
			if ( this.cbTitleTab.Checked) {
				wTitleTab = "1";
			}
			else {
				wTitleTab = "0";
			}
			ini["frmMain", "iniTitleTab"] = wTitleTab;
			wBodyFooter = this.txtBodyFooter.Text.Replace( System.Environment.NewLine, "<br />");
			ini["frmMain", "iniBodyFooter"] = wBodyFooter;
			wTitleFooter = this.txtTitleFooter.Text.Replace( System.Environment.NewLine, "<br />");
			ini["frmMain", "iniTitleFooter"] = wTitleFooter;
			wFooter = this.txtFooter.Text.Replace( System.Environment.NewLine, "<br />");
			ini["frmMain", "iniFooter"] = wFooter;
			// Only a folder is remembered: a file path such as C:\out\story.txt is stored as
			// C:\out, so the next session shows the folder and the save dialog opens there.
			if ( this.txtFileName.Text == "" || Directory.Exists( this.txtFileName.Text)) {
				wFileName = this.txtFileName.Text;
			}
			else {
				wFileName = Path.GetDirectoryName( this.txtFileName.Text);
			}
			ini["frmMain", "iniFileName"] = wFileName;
		}

		// プラグインからデータを取得　●クラスfrmMain：変換・加工用メソッド
		public CStoryEditorPlugin2 getPluginData()
		{
			return pData;
		}
		// 初期化処理　●クラスfrmMain：コンストラクタ
		public frmMain( CStoryEditorPlugin2 mStoryEditorPlugin2)
		{
			// 画性初期化
			this.InitializeComponent();
			
			// プラグインデータ取得
			this.pData = mStoryEditorPlugin2;
			
			// Settings live under the per-user local application data folder.
			string iniFilePath = CCodePack.localApplicationDataPath + "\\velroro.biz\\StoryEditor\\plugin\\CTextFile.ini";
			// Ensures the folder exists before the ini file is opened; CreateDirectory does
			// nothing if it is already there.
			Directory.CreateDirectory( Path.GetDirectoryName( iniFilePath));
			ini = new IniFile( iniFilePath);
		}
		// フォームロード　●クラスfrmMain：変換・加工用メソッド
		void frmMain_Load( object sender, EventArgs e)
		{
			// 表示データ初期化
			this.frmInit();
			// 前回データ取得
			this.loadData();
		}
		// フォームプロセス終了時　●クラスfrmMain：処理用メソッド
		void frmMain_FormClosing( object sender, FormClosingEventArgs e)
		{
			// ウィンドウ位置情報保存
			ini["frmMain", "Location"] = this.Location.X.ToString() + "," + this.Location.Y.ToString();
			
			// データ保存
			saveData();
		}
		// フォームアバウト表示　●クラスfrmMain
		void btnAbout_Click(object sender, EventArgs e)
		{
			new PluginLibrary.CPluginLibrary().showAbout( pData.strDllFileName, "エクスポート-テキスト形式", "text.png");
		}
		// フォームクローズ　●クラスfrmMain
		void btnClose_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		// 保存先を指定する　●クラスfrmMain
		void btnFileName_Click(object sender, EventArgs e)
		{
			SaveFileDialog mDlgSave = new SaveFileDialog();
			
			// Suggests the current node's title as the file name.
			mDlgSave.FileName = pData.strNodeTitle + ".txt";
			// The dialog opens in the typed folder, or the folder of the typed file, or else
			// beside the story's XML file.
			if ( this.txtFileName.Text != "") {
				if ( Directory.Exists( this.txtFileName.Text)) {
					mDlgSave.InitialDirectory = this.txtFileName.Text;
				}
				else {
					mDlgSave.InitialDirectory = Path.GetDirectoryName( this.txtFileName.Text);
				}
			}
			else {
				mDlgSave.InitialDirectory = Path.GetDirectoryName( pData.strXmlFileName);
			}
			mDlgSave.Filter = "TXTファイル(*.txt)|*.txt|HTMLファイル(*.html;*.htm)|*.html;*.htm|すべてのファイル(*.*)|*.*";
			mDlgSave.FilterIndex = 1;
			mDlgSave.Title = "保存先のファイルを選択してください";
			mDlgSave.RestoreDirectory = true;
			mDlgSave.OverwritePrompt = true;
			mDlgSave.CheckPathExists = true;
			if ( mDlgSave.ShowDialog() == DialogResult.OK) {
				this.txtFileName.Text = mDlgSave.FileName;
			}
		}
		// 実行　●クラスfrmMain
		void btnRun_Click(object sender, EventArgs e)
		{
			string pFileName = this.txtFileName.Text;
			
			// An existing file needs an explicit Yes; the default button is No, and any other
			// answer abandons the export.
			if ( File.Exists( pFileName)) {
				if ( MessageBox.Show( "ファイルが存在しています。" + System.Environment.NewLine + "上書きしてよろしいですか？" , "エクスポート", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes) {
				    pFileName = "";
				    return;
				}
			}

			// The starting node's Tag must hold a CStoryBoard; its title appears in the
			// confirmation text.
			CStoryBoard mStoryBoard = ( (CStoryBoard)pData.treeNode.Tag);

			string strDialog = "【" + mStoryBoard.title + "】を、テキストファイルにエクスポートします。" + System.Environment.NewLine;
			if ( this.cbFullNode.Checked) {
				strDialog = strDialog + "全てのノードが対象です。" + System.Environment.NewLine;
			}
			else {
				strDialog = strDialog + "選択されているノードだけが対象です。" + System.Environment.NewLine;
			}
			
			if ( this.cbNodeStory.Checked) {
				strDialog = strDialog + "Story属性のノードが対象です。" + System.Environment.NewLine;
			}
			else {
				strDialog = strDialog + "全ての属性のノードが対象です。" + System.Environment.NewLine;
			}
			strDialog = strDialog + System.Environment.NewLine + "エクスポートを実行してよろしいですか？";

			if ( MessageBox.Show( strDialog, "テキストエクスポート", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes) {
				// Options are saved before building the output, so they persist even if writing
				// fails.
				this.saveData();

				TreeNode mNode = pData.treeNode;
				string strXmlFileName = pData.strXmlFileName;
				
				// Output is the overall header, then the collected node blocks in tree order, then
				// the overall footer, with nothing added between them.
				string strBody = this.txtHeader.Text;
				strBody = this.saveNodeData( mNode, strXmlFileName, strBody);
				strBody = strBody + this.txtFooter.Text;
				
				try {
					// An empty or invalid path throws here and shows the failure message. The file
					// is overwritten (append is false) in Shift_JIS, and closed even when writing fails.
					using ( StreamWriter mWrite = new StreamWriter( pFileName, false , Encoding.GetEncoding("shift_jis"))) {
						mWrite.Write( strBody);
						mWrite.Flush();
						mWrite.Close();
					}
					MessageBox.Show( "エクスポートが正常に終了しました。", "エクスポート");
				}
				catch {
					MessageBox.Show( "エクスポートが失敗しました。", "エクスポート");
				}
			}
		}

		// タブをフルで入れる　●クラスfrmMain
		string setTabData( string pBody, int iCount)
		{
			string strReturn;
			
			// Depth 0 returns the text untouched, so top-level nodes are never indented.
			if ( iCount == 0) {
				strReturn = pBody;
			}
			else {
				strReturn = "";
				string wTab = new string( '\t', iCount);
				// Every piece, including an empty one after a trailing newline, gets the tabs plus
				// a newline. Example: "A\r\nB\r\n" at depth 2 splits into "A", "B", "" and becomes
				// "\t\tA\r\n\t\tB\r\n\t\t\r\n".
				string[] wLines = pBody.Split( new string[] { System.Environment.NewLine}, StringSplitOptions.None);
				
				foreach ( string wLine in wLines) {
					strReturn = strReturn + wTab + wLine + System.Environment.NewLine;
				}
			}
			
			return strReturn;
		}
		
		// 本文文章を取得する　●クラスfrmMain
		string getStoryData( TreeNode pNode, string strXmlFileName)
		{
			CStoryBoard mStoryBoard = ( (CStoryBoard)pNode.Tag);

			string strBody = "";

			// タイトルヘッダーを追加する。
			strBody = txtTitleHeader.Text + System.Environment.NewLine;
			strBody = strBody + mStoryBoard.title + System.Environment.NewLine;
			strBody = strBody + txtTitleFooter.Text + System.Environment.NewLine;
			
			if ( System.IO.File.Exists( strXmlFileName)) {
			    // The node's body text is a file named by its body field, in the same folder as
			    // the story XML; if the XML or that file is missing, only the title block is
			    // output.
			    string strTxtFileName = Path.GetDirectoryName( strXmlFileName) + "\\" + mStoryBoard.body;
				if ( System.IO.File.Exists( strTxtFileName)) {
					// The body file is read as Shift_JIS, the same encoding used for the exported
					// file.
					StreamReader mStream = new StreamReader( strTxtFileName, Encoding.GetEncoding( "shift_jis"));
					string strSource = mStream.ReadToEnd();
					mStream.Close();
					
					strBody = strBody + txtBodyHeader.Text + System.Environment.NewLine;
					strBody = strBody + strSource + System.Environment.NewLine;
					strBody = strBody + txtBodyFooter.Text + System.Environment.NewLine;
				}
			}
			
			// タブデータを取得する
			if ( this.cbTitleTab.Checked) {
				// With indentation on, title and body lines are prefixed with one tab per tree
				// level of the node.
				strBody = this.setTabData( strBody, pNode.Level);
			}
			
			return strBody;
		}
		// ノードを保存する　●クラスfrmMain
		string saveNodeData( TreeNode pNode, string strXmlFileName, string pBody)
		{
			string strBody = pBody;
			
			CStoryBoard mStoryBoard = ( (CStoryBoard)pNode.Tag);
			// Nodes of type "Story" or "StoryOpen" are always included; any other type is included
			// only when the story-only box is unchecked.
			if ( mStoryBoard.storyType == "Story" || mStoryBoard.storyType == "StoryOpen") {
				strBody = strBody + this.getStoryData( pNode, strXmlFileName);
			}
			else {
				if ( this.cbNodeStory.Checked) {
				}
				else {
					strBody = strBody + this.getStoryData( pNode, strXmlFileName);
				}
			}
			
			// The starting node's children are visited only when the full-tree option is checked;
			// below that point saveNodeCollection descends without rechecking it.
			if ( this.cbFullNode.Checked) {
				TreeNodeCollection mNodeCollection = pNode.Nodes;
				if ( mNodeCollection != null) {
					strBody = saveNodeCollection( mNodeCollection, strBody, strXmlFileName);
				}
			}
			
			return strBody;
		}
		// ノードコレクション取得　●クラスfrmMain
		string saveNodeCollection( TreeNodeCollection pCollection, string pBody, string strXmlFileName)
		{
			string strBody = pBody;
			
			// Applies the same type filter as saveNodeData to every descendant.
			foreach ( TreeNode mNode in pCollection) {
				CStoryBoard mStoryBoard = ( (CStoryBoard)mNode.Tag);
				if ( mStoryBoard.storyType == "Story" || mStoryBoard.storyType == "StoryOpen") {
					strBody = strBody + this.getStoryData( mNode, strXmlFileName);
				}
				else {
					if ( this.cbNodeStory.Checked) {
					}
					else {
						strBody = strBody + this.getStoryData( mNode, strXmlFileName);
					}
				}
				
				TreeNodeCollection mNodeCollection = mNode.Nodes;
				if ( mNodeCollection != null) {
					strBody = saveNodeCollection( mNodeCollection, strBody, strXmlFileName);
				}
			}
			
			return strBody;
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing)
		{
			if ( disposing && ( components != null)) {
				components.Dispose();
			}
			base.Dispose( disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.cbFullNode = new System.Windows.Forms.CheckBox();
			this.cbNodeStory = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtBodyFooter = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.cbTitleTab = new System.Windows.Forms.CheckBox();
			this.txtBodyHeader = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtTitleFooter = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtTitleHeader = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtFooter = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtHeader = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.txtFileName = new System.Windows.Forms.TextBox();
			this.btnFileName = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnAbout = new System.Windows.Forms.Button();
			this.btnRun = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// cbFullNode
			// 
			this.cbFullNode.AutoSize = true;
			this.cbFullNode.Location = new System.Drawing.Point(13, 13);
			this.cbFullNode.Margin = new System.Windows.Forms.Padding(4);
			this.cbFullNode.Name = "cbFullNode";
			this.cbFullNode.Size = new System.Drawing.Size(370, 20);
			this.cbFullNode.TabIndex = 0;
			this.cbFullNode.Text = "子供のノードを含めた、ノード（文章）をテキスト化する。";
			this.cbFullNode.UseVisualStyleBackColor = true;
			// 
			// cbNodeStory
			// 
			this.cbNodeStory.AutoSize = true;
			this.cbNodeStory.Location = new System.Drawing.Point(13, 40);
			this.cbNodeStory.Name = "cbNodeStory";
			this.cbNodeStory.Size = new System.Drawing.Size(228, 20);
			this.cbNodeStory.TabIndex = 1;
			this.cbNodeStory.Text = "文章のノードだけを対象にする。";
			this.cbNodeStory.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtBodyFooter);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.cbTitleTab);
			this.groupBox1.Controls.Add(this.txtBodyHeader);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.txtTitleFooter);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.txtTitleHeader);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.txtFooter);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.txtHeader);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(13, 66);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(540, 544);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "出力設定";
			// 
			// txtBodyFooter
			// 
			this.txtBodyFooter.Location = new System.Drawing.Point(123, 282);
			this.txtBodyFooter.Multiline = true;
			this.txtBodyFooter.Name = "txtBodyFooter";
			this.txtBodyFooter.Size = new System.Drawing.Size(403, 72);
			this.txtBodyFooter.TabIndex = 7;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(7, 285);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(92, 16);
			this.label6.TabIndex = 13;
			this.label6.Text = "本文フッター：";
			// 
			// cbTitleTab
			// 
			this.cbTitleTab.AutoSize = true;
			this.cbTitleTab.Location = new System.Drawing.Point(10, 100);
			this.cbTitleTab.Name = "cbTitleTab";
			this.cbTitleTab.Size = new System.Drawing.Size(244, 20);
			this.cbTitleTab.TabIndex = 1;
			this.cbTitleTab.Text = "タイトル/本文をタブで字下げする。";
			this.cbTitleTab.UseVisualStyleBackColor = true;
			// 
			// txtBodyHeader
			// 
			this.txtBodyHeader.Location = new System.Drawing.Point(123, 204);
			this.txtBodyHeader.Multiline = true;
			this.txtBodyHeader.Name = "txtBodyHeader";
			this.txtBodyHeader.Size = new System.Drawing.Size(403, 72);
			this.txtBodyHeader.TabIndex = 4;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(7, 207);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(95, 16);
			this.label5.TabIndex = 12;
			this.label5.Text = "本文ヘッダー：";
			// 
			// txtTitleFooter
			// 
			this.txtTitleFooter.Location = new System.Drawing.Point(123, 360);
			this.txtTitleFooter.Multiline = true;
			this.txtTitleFooter.Name = "txtTitleFooter";
			this.txtTitleFooter.Size = new System.Drawing.Size(403, 72);
			this.txtTitleFooter.TabIndex = 8;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(7, 363);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(107, 16);
			this.label4.TabIndex = 14;
			this.label4.Text = "タイトルフッター：";
			// 
			// txtTitleHeader
			// 
			this.txtTitleHeader.Location = new System.Drawing.Point(123, 126);
			this.txtTitleHeader.Multiline = true;
			this.txtTitleHeader.Name = "txtTitleHeader";
			this.txtTitleHeader.Size = new System.Drawing.Size(403, 72);
			this.txtTitleHeader.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(7, 129);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(110, 16);
			this.label3.TabIndex = 11;
			this.label3.Text = "タイトルヘッダー：";
			// 
			// txtFooter
			// 
			this.txtFooter.Location = new System.Drawing.Point(123, 464);
			this.txtFooter.Multiline = true;
			this.txtFooter.Name = "txtFooter";
			this.txtFooter.Size = new System.Drawing.Size(403, 72);
			this.txtFooter.TabIndex = 9;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(7, 467);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(60, 16);
			this.label2.TabIndex = 15;
			this.label2.Text = "フッター：";
			// 
			// txtHeader
			// 
			this.txtHeader.Location = new System.Drawing.Point(123, 22);
			this.txtHeader.Multiline = true;
			this.txtHeader.Name = "txtHeader";
			this.txtHeader.Size = new System.Drawing.Size(403, 72);
			this.txtHeader.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(7, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(63, 16);
			this.label1.TabIndex = 10;
			this.label1.Text = "ヘッダー：";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(10, 624);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(109, 16);
			this.label7.TabIndex = 9;
			this.label7.Text = "出力ファイル名：";
			// 
			// txtFileName
			// 
			this.txtFileName.Location = new System.Drawing.Point(136, 621);
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.Size = new System.Drawing.Size(365, 23);
			this.txtFileName.TabIndex = 3;
			// 
			// btnFileName
			// 
			this.btnFileName.Location = new System.Drawing.Point(507, 616);
			this.btnFileName.Name = "btnFileName";
			this.btnFileName.Size = new System.Drawing.Size(32, 32);
			this.btnFileName.TabIndex = 4;
			this.btnFileName.Text = "...";
			this.btnFileName.UseVisualStyleBackColor = true;
			this.btnFileName.Click += new System.EventHandler(btnFileName_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(13, 654);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 32);
			this.btnClose.TabIndex = 6;
			this.btnClose.Text = "閉じる";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(btnClose_Click);
			// 
			// btnAbout
			// 
			this.btnAbout.Location = new System.Drawing.Point(94, 654);
			this.btnAbout.Name = "btnAbout";
			this.btnAbout.Size = new System.Drawing.Size(75, 32);
			this.btnAbout.TabIndex = 7;
			this.btnAbout.Text = "About...";
			this.btnAbout.UseVisualStyleBackColor = true;
			this.btnAbout.Click += new System.EventHandler(btnAbout_Click);
			// 
			// btnRun
			// 
			this.btnRun.Location = new System.Drawing.Point(478, 654);
			this.btnRun.Name = "btnRun";
			this.btnRun.Size = new System.Drawing.Size(75, 32);
			this.btnRun.TabIndex = 8;
			this.btnRun.Text = "実行";
			this.btnRun.UseVisualStyleBackColor = true;
			this.btnRun.Click += new System.EventHandler(btnRun_Click);
			// 
			// frmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(565, 697);
			this.Controls.Add(this.btnRun);
			this.Controls.Add(this.btnAbout);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnFileName);
			this.Controls.Add(this.txtFileName);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.cbNodeStory);
			this.Controls.Add(this.cbFullNode);
			this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMain";
			this.Text = "テキスト出力";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
