/*
 * Lists a node's illustrations and opens frmEditImage to add one or rename one. The list is
 * rebuilt from the files in the story XML file's folder, keeping only those named in the node
 * INI's "Image" section. Two INI files are used: a per-user one that holds the window position,
 * opened in Load, and the node's own one, opened in the constructor and passed to the edit form.
 * The public saveImage copies a file in, records its name and reloads the list.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using CodePack;
using CPlugIn2;

namespace CIllustrate
{
	/// <summary>
	/// ノードのイラスト一覧。イラストは物語ファイルと同じフォルダに置き、ノードのINIファイルの
	/// "Image"セクションにファイル名をキーとして画像名を記録する。
	/// </summary>
	public class frmMain : Form
	{
		private CStoryEditorPlugin2 pData;

		/// <summary>
		/// Per-user settings; assigned in Load before frmInit reads the position.
		/// </summary>
		private IniFile ini;

		/// <summary>
		/// The node's INI file, which maps each image file name to its display name; it is shared
		/// with frmEditImage through CImageData.
		/// </summary>
		private IniFile iniNode;

		private IContainer components = null;

		private ListView listView;

		private ColumnHeader colName;

		private ColumnHeader colFileName;

		private Button btnAdd;

		private Button btnEdit;

		private Button btnClose;

		public frmMain(CStoryEditorPlugin2 appData)
		{
			InitializeComponent();
			pData = appData;
			// ノードごとのINIファイルは、本文ファイル名の拡張子をiniにしたもの（物語ファイルと同じフォルダ）。
			string iniNodeFileName = Path.Combine(Path.GetDirectoryName(pData.strXmlFileName), Path.ChangeExtension(pData.strNodeFileName, ".ini"));
			iniNode = new IniFile(iniNodeFileName);
		}

		/// <summary>
		/// "X,Y"形式の位置を、frmEditImageと共通の"frmMain"キーから読む。
		/// </summary>
		private void frmInit()
		{
			string location = ini["frmMain", "Location"];
			int x = 0;
			int y = 0;
			// "300,200" gives (300,200). With no comma, x is parsed, then reading positions[1]
			// throws, so y stays 0. An unparsable value leaves 0 where it failed.
			if (location != "")
			{
				string[] positions = location.Split(',');
				try
				{
					x = int.Parse(positions[0]);
					y = int.Parse(positions[1]);
				}
				catch
				{
				}
			}
			base.Location = new System.Drawing.Point(x, y);
		}

		/// <summary>
		/// 物語ファイルと同じフォルダのファイルのうち、ノードのINIに画像名があるものを並べる。
		/// </summary>
		private int loadImages()
		{
			listView.Items.Clear();
			// Only the top level of the folder is scanned. A file with no entry, or an empty one,
			// is skipped, so every file in the folder is checked but only images with a name are
			// listed.
			foreach (string file in Directory.GetFiles(Path.GetDirectoryName(pData.strXmlFileName)))
			{
				string fileName = Path.GetFileName(file);
				string name = iniNode["Image", fileName];
				if (name != "")
				{
					ListViewItem item = new ListViewItem(name);
					item.SubItems.Add(fileName);
					// The full path is kept so btnEdit can pass the file as it already is in the
					// folder.
					item.Tag = file;
					listView.Items.Add(item);
				}
			}
			// Load uses this count to decide whether to stay open.
			return listView.Items.Count;
		}

		/// <summary>
		/// 画像を物語ファイルと同じフォルダへコピーし（同名は上書き）、画像名を記録して一覧に出す。
		/// ファイルが無い場合は何もしない。
		/// </summary>
		public void saveImage(CImageData pImage)
		{
			if (string.IsNullOrEmpty(pImage.imageFileName) || !File.Exists(pImage.imageFileName))
			{
				return;
			}
			string fileName = Path.GetFileName(pImage.imageFileName);
			string savedFileName = Path.Combine(Path.GetDirectoryName(pData.strXmlFileName), fileName);
			// 編集時は保存済みのファイルそのものなので、コピーしない。
			if (Path.GetFullPath(pImage.imageFileName) != Path.GetFullPath(savedFileName))
			{
				// An existing file of the same name in the story folder is replaced.
				File.Copy(pImage.imageFileName, savedFileName, true);
			}
			// The key is the bare file name, so images with the same name from different folders
			// share one entry and one file.
			iniNode["Image", fileName] = pImage.imageName;
			loadImages();
		}

		private void frmMain_Load(object sender, EventArgs e)
		{
			string iniFileName = CCodePack.localApplicationDataPath + "\\velroro.biz\\StoryEditor\\plugin\\CIllustrate.ini";
			Directory.CreateDirectory(Path.GetDirectoryName(iniFileName));
			ini = new IniFile(iniFileName);
			frmInit();
			// ノード選択で開いた時は、イラストがある場合だけ表示する。
			if (loadImages() == 0 && !pData.bMenu)
			{
				// Close is queued with BeginInvoke so it runs after the Load handler has returned.
				BeginInvoke(new Action(Close));
			}
		}

		private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Saved on every close, including the deferred close from Load.
			ini["frmMain", "Location"] = base.Location.X + "," + base.Location.Y;
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			CImageData cImageData = new CImageData();
			cImageData.pData = pData;
			cImageData.iniNode = iniNode;
			cImageData.imageFileName = "";
			cImageData.imageName = "";
			frmEditImage f = new frmEditImage(cImageData, this, false);
			f.ShowDialog();
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			// The list's double-click also comes here, so an empty selection is ignored.
			if (listView.SelectedItems.Count == 0)
			{
				return;
			}
			// 編集ではファイルを変えられないので、画像名だけが変わる。
			ListViewItem item = listView.SelectedItems[0];
			CImageData cImageData = new CImageData();
			cImageData.pData = pData;
			cImageData.iniNode = iniNode;
			cImageData.imageFileName = (string)item.Tag;
			cImageData.imageName = item.Text;
			cImageData.item = item;
			frmEditImage f = new frmEditImage(cImageData, this, true);
			f.ShowDialog();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			listView = new System.Windows.Forms.ListView();
			colName = new System.Windows.Forms.ColumnHeader();
			colFileName = new System.Windows.Forms.ColumnHeader();
			btnAdd = new System.Windows.Forms.Button();
			btnEdit = new System.Windows.Forms.Button();
			btnClose = new System.Windows.Forms.Button();
			SuspendLayout();
			listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { colName, colFileName });
			listView.FullRowSelect = true;
			listView.HideSelection = false;
			listView.Location = new System.Drawing.Point(12, 12);
			listView.MultiSelect = false;
			listView.Name = "listView";
			listView.Size = new System.Drawing.Size(440, 300);
			listView.TabIndex = 0;
			listView.UseCompatibleStateImageBehavior = false;
			listView.View = System.Windows.Forms.View.Details;
			listView.DoubleClick += new System.EventHandler(btnEdit_Click);
			colName.Text = "画像名";
			colName.Width = 220;
			colFileName.Text = "ファイル名";
			colFileName.Width = 200;
			btnAdd.Location = new System.Drawing.Point(12, 322);
			btnAdd.Name = "btnAdd";
			btnAdd.Size = new System.Drawing.Size(89, 32);
			btnAdd.TabIndex = 1;
			btnAdd.Text = "追加";
			btnAdd.UseVisualStyleBackColor = true;
			btnAdd.Click += new System.EventHandler(btnAdd_Click);
			btnEdit.Location = new System.Drawing.Point(107, 322);
			btnEdit.Name = "btnEdit";
			btnEdit.Size = new System.Drawing.Size(89, 32);
			btnEdit.TabIndex = 2;
			btnEdit.Text = "編集";
			btnEdit.UseVisualStyleBackColor = true;
			btnEdit.Click += new System.EventHandler(btnEdit_Click);
			btnClose.Location = new System.Drawing.Point(363, 322);
			btnClose.Name = "btnClose";
			btnClose.Size = new System.Drawing.Size(89, 32);
			btnClose.TabIndex = 3;
			btnClose.Text = "閉じる";
			btnClose.UseVisualStyleBackColor = true;
			btnClose.Click += new System.EventHandler(btnClose_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(9f, 16f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(464, 366);
			Controls.Add(btnClose);
			Controls.Add(btnEdit);
			Controls.Add(btnAdd);
			Controls.Add(listView);
			base.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.Margin = new System.Windows.Forms.Padding(4);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmMain";
			base.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			Text = "イラスト管理";
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmMain_FormClosing);
			base.Load += new System.EventHandler(frmMain_Load);
			ResumeLayout(false);
		}
	}
}
