/*
 * Dialog for adding or editing one image entry held in a CImageData: it previews the chosen file,
 * proposes a display name, and hands the entry to the main form on save. On load it reads a shared
 * INI file to restore the window position, fills the fields and previews the image; on close it
 * writes the position back. The file can come from the text box, a file dialog or a drop onto the
 * picture box, and each path ends in checkImage. While bEvent is set, text-box changes made by
 * code are not re-checked.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using CodePack;

namespace CIllustrate
{
	public class frmEditImage : Form
	{
		/// <summary>
		/// Entry being edited; the handlers below write the chosen file and name straight into it.
		/// </summary>
		private CImageData pImage;

		private frmMain pMain;

		/// <summary>
		/// Opened in Load, so it is null until the form has loaded; FormClosing writes to it.
		/// </summary>
		private IniFile iniParent;

		/// <summary>
		/// Set around code that assigns txtImageFileName.Text, so txtImageFileName_TextChanged does
		/// not run checkImage a second time.
		/// </summary>
		private bool bEvent;

		/// <summary>
		/// True when editing an existing entry: the file cannot be changed, and checkImage leaves
		/// the name alone.
		/// </summary>
		private bool bEdit;

		private IContainer components = null;

		private PictureBox pictureBox;

		private Label label1;

		private TextBox txtImageFileName;

		private Button btnSelectFile;

		private TextBox txtImageName;

		private Label label2;

		private Button btnSave;

		private Button btnCancel;

		/// <summary>
		/// Reads "X,Y" from the shared "frmMain" key. Empty or malformed text falls back to 0. For
		/// example, "120,80" gives (120,80), and "120" gives (120,0) because x is set before the
		/// second parse throws.
		/// </summary>
		private void frmInit()
		{
			string location = iniParent["frmMain", "Location"];
			int x = 0;
			int y = 0;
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
		/// Returns false if the file is missing or cannot be read as an image, and true otherwise.
		/// For a new entry, it looks for a file of the same name in the folder of
		/// pData.strXmlFileName. If one is found, it warns that it will be overwritten and takes
		/// the stored name from iniNode, if there is one. Otherwise the name defaults to the file
		/// name, for example "cat.png".
		/// </summary>
		public bool checkImage(string strImageFileName)
		{
			bool result = true;
			if (File.Exists(strImageFileName))
			{
				try
				{
					string fileName = Path.GetFileName(strImageFileName);
					string savedFileName = Path.GetDirectoryName(pImage.pData.strXmlFileName) + "\\" + fileName;
					if (!bEdit)
					{
						if (File.Exists(savedFileName))
						{
							MessageBox.Show("同名のファイルが既に保存されています。上書き処理になります。" + Environment.NewLine + "登録時に画像が上書き処理されます。", "イラスト管理", MessageBoxButtons.OK);
							string savedName = pImage.iniNode["Image", fileName];
							if (savedName != "")
							{
								txtImageName.Text = savedName;
								pImage.imageName = savedName;
							}
						}
						else
						{
							txtImageName.Text = fileName;
							pImage.imageName = fileName;
						}
					}
					// 写しを表示してファイルを閉じ、前の画像は解放する
					System.Drawing.Image old = pictureBox.Image;
					using (System.Drawing.Image image = System.Drawing.Image.FromFile(strImageFileName))
					{
						pictureBox.Image = new System.Drawing.Bitmap(image);
					}
					old?.Dispose();
				}
				catch
				{
					result = false;
				}
			}
			else
			{
				result = false;
			}
			return result;
		}

		private void toggleEffectsToDragEvent(DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.All;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Takes only the first dropped path and returns null when that path is not an existing
		/// file.
		/// </summary>
		private string getFileNameToDragEvent(DragEventArgs e)
		{
			string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
			if (File.Exists(files[0]))
			{
				return files[0];
			}
			return null;
		}

		public frmEditImage(CImageData appData, frmMain appForm, bool appLock)
		{
			InitializeComponent();
			pImage = appData;
			pMain = appForm;
			// The lock flag decides in Load whether the file controls are enabled.
			bEdit = appLock;
		}

		private void frmEditImage_Load(object sender, EventArgs e)
		{
			string iniFileName = CCodePack.localApplicationDataPath + "\\velroro.biz\\StoryEditor\\plugin\\CIllustrate.ini";
			Directory.CreateDirectory(Path.GetDirectoryName(iniFileName));
			iniParent = new IniFile(iniFileName);
			frmInit();
			// The name is set after the file name, and checkImage may then replace it with a name
			// found on disk.
			bEvent = true;
			txtImageFileName.Text = pImage.imageFileName;
			txtImageName.Text = pImage.imageName;
			checkImage(pImage.imageFileName);
			bEvent = false;
			if (bEdit)
			{
				pictureBox.AllowDrop = false;
				txtImageFileName.Enabled = false;
				btnSelectFile.Enabled = false;
			}
			else
			{
				pictureBox.AllowDrop = true;
				txtImageFileName.Enabled = true;
				btnSelectFile.Enabled = true;
			}
		}

		private void frmEditImage_FormClosing(object sender, FormClosingEventArgs e)
		{
			iniParent["frmMain", "Location"] = base.Location.X + "," + base.Location.Y;
		}

		private void btnSelectFile_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.FileName = "*.png";
			openFileDialog.InitialDirectory = "C:\\";
			// The start folder is the typed path when it is a folder, and otherwise its parent;
			// "C:\img\a.png" gives "C:\img". If the box is empty, the folder of the XML file is
			// used.
			if (txtImageFileName.Text != "")
			{
				if (Directory.Exists(txtImageFileName.Text))
				{
					openFileDialog.InitialDirectory = txtImageFileName.Text;
				}
				else
				{
					openFileDialog.InitialDirectory = Path.GetDirectoryName(txtImageFileName.Text);
				}
			}
			else
			{
				openFileDialog.InitialDirectory = Path.GetDirectoryName(pImage.pData.strXmlFileName);
			}
			openFileDialog.Filter = "画像ファイル(*.png;*.jpg;*.bmp)|*.png;*.jpg;*.bmp|すべてのファイル(*.*)|*.*";
			openFileDialog.FilterIndex = 1;
			openFileDialog.Title = "開くファイルを選択してください";
			openFileDialog.RestoreDirectory = true;
			openFileDialog.CheckFileExists = true;
			openFileDialog.CheckPathExists = true;
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				bEvent = true;
				txtImageFileName.Text = openFileDialog.FileName;
				// The name is cleared first, so an old name does not carry over; checkImage fills
				// it in again for new entries.
				txtImageName.Text = "";
				pImage.imageFileName = openFileDialog.FileName;
				pImage.imageName = "";
				checkImage(openFileDialog.FileName);
				bEvent = false;
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void pictureBox_DragEnter(object sender, DragEventArgs e)
		{
			toggleEffectsToDragEvent(e);
		}

		private void pictureBox_DragDrop(object sender, DragEventArgs e)
		{
			string fileName = getFileNameToDragEvent(e);
			// bEvent is raised before the text box is set, so its TextChanged handler skips the
			// check that was just done.
			bEvent = true;
			pImage.imageFileName = fileName;
			checkImage(fileName);
			txtImageFileName.Text = fileName;
			bEvent = false;
		}

		private void txtImageFileName_TextChanged(object sender, EventArgs e)
		{
			// Only typed text reaches this point. A path is applied only when it names an existing
			// file, so partial typing is ignored.
			if (!bEvent)
			{
				string fileName = txtImageFileName.Text;
				if (File.Exists(fileName))
				{
					pImage.imageFileName = fileName;
					checkImage(fileName);
				}
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			pMain.saveImage(pImage);
			Close();
		}

		private void txtImageName_TextChanged(object sender, EventArgs e)
		{
			// This is not guarded by bEvent, so changes made by code also update the entry.
			pImage.imageName = txtImageName.Text;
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
			pictureBox = new System.Windows.Forms.PictureBox();
			label1 = new System.Windows.Forms.Label();
			txtImageFileName = new System.Windows.Forms.TextBox();
			btnSelectFile = new System.Windows.Forms.Button();
			txtImageName = new System.Windows.Forms.TextBox();
			label2 = new System.Windows.Forms.Label();
			btnSave = new System.Windows.Forms.Button();
			btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)pictureBox).BeginInit();
			SuspendLayout();
			pictureBox.Dock = System.Windows.Forms.DockStyle.Top;
			pictureBox.Location = new System.Drawing.Point(0, 0);
			pictureBox.Name = "pictureBox";
			pictureBox.Size = new System.Drawing.Size(464, 464);
			pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			pictureBox.TabIndex = 0;
			pictureBox.TabStop = false;
			pictureBox.DragDrop += new System.Windows.Forms.DragEventHandler(pictureBox_DragDrop);
			pictureBox.DragEnter += new System.Windows.Forms.DragEventHandler(pictureBox_DragEnter);
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(12, 478);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(77, 16);
			label1.TabIndex = 1;
			label1.Text = "ファイル名：";
			txtImageFileName.Location = new System.Drawing.Point(95, 475);
			txtImageFileName.Name = "txtImageFileName";
			txtImageFileName.Size = new System.Drawing.Size(319, 23);
			txtImageFileName.TabIndex = 2;
			txtImageFileName.TextChanged += new System.EventHandler(txtImageFileName_TextChanged);
			btnSelectFile.Location = new System.Drawing.Point(420, 470);
			btnSelectFile.Name = "btnSelectFile";
			btnSelectFile.Size = new System.Drawing.Size(32, 32);
			btnSelectFile.TabIndex = 3;
			btnSelectFile.Text = "...";
			btnSelectFile.UseVisualStyleBackColor = true;
			btnSelectFile.Click += new System.EventHandler(btnSelectFile_Click);
			txtImageName.Location = new System.Drawing.Point(95, 504);
			txtImageName.Name = "txtImageName";
			txtImageName.Size = new System.Drawing.Size(357, 23);
			txtImageName.TabIndex = 5;
			txtImageName.TextChanged += new System.EventHandler(txtImageName_TextChanged);
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(12, 507);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(64, 16);
			label2.TabIndex = 4;
			label2.Text = "画像名：";
			btnSave.Location = new System.Drawing.Point(363, 533);
			btnSave.Name = "btnSave";
			btnSave.Size = new System.Drawing.Size(89, 32);
			btnSave.TabIndex = 6;
			btnSave.Text = "登録";
			btnSave.UseVisualStyleBackColor = true;
			btnSave.Click += new System.EventHandler(btnSave_Click);
			btnCancel.Location = new System.Drawing.Point(12, 533);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(89, 32);
			btnCancel.TabIndex = 7;
			btnCancel.Text = "キャンセル";
			btnCancel.UseVisualStyleBackColor = true;
			btnCancel.Click += new System.EventHandler(btnCancel_Click);
			base.AllowDrop = true;
			base.AutoScaleDimensions = new System.Drawing.SizeF(9f, 16f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(464, 574);
			Controls.Add(btnCancel);
			Controls.Add(btnSave);
			Controls.Add(txtImageName);
			Controls.Add(label2);
			Controls.Add(btnSelectFile);
			Controls.Add(txtImageFileName);
			Controls.Add(label1);
			Controls.Add(pictureBox);
			base.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.Margin = new System.Windows.Forms.Padding(4);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmEditImage";
			base.ShowInTaskbar = false;
			Text = "画像情報（追加/編集）";
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmEditImage_FormClosing);
			base.Load += new System.EventHandler(frmEditImage_Load);
			((System.ComponentModel.ISupportInitialize)pictureBox).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
