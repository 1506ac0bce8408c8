/*
 * Exports the selected node and all its descendants to one PDF file. btnRun creates a PdfDocument
 * and passes it to a CPdfWriter using the first font from the list that resolves. writeNode then
 * writes each title and Shift_JIS body in depth-first order. The writer is closed and the document
 * is saved to the path in the text box, and any exception along the way ends in a single failure
 * message. Only the output folder is remembered, in a per-user INI file: Load fills the box and
 * FormClosing stores it.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CodePack;
using CPlugIn2;
using PdfSharpCore.Pdf;
using PdfSharpCore.Utils;
using StoryEditorCore;

namespace CPdf
{
    /// <summary>
    /// 選択したノード（と子供のノード）のタイトルと本文をPDFファイルに出力する。
    /// </summary>
    public class frmMain : Form
    {
        /// <summary>
        /// 日本語の字形を持つフォント。最初に見つかったものを使う。
        /// </summary>
        private static readonly string[] fontNames = { "MS Gothic", "Yu Gothic", "Meiryo", "IPAGothic", "IPAexGothic" };

        /// <summary>
        /// Host data: tree node, node title, story XML path and DLL path. CPdfPlugin.run takes it
        /// back through getPluginData after the dialog closes.
        /// </summary>
        private CStoryEditorPlugin2 pData;
        private IniFile ini;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Button btnFileName;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnAbout;
        private System.Windows.Forms.Button btnRun;

        /// <summary>
        /// The INI folder is created before the IniFile is opened, so the settings can be written
        /// later.
        /// </summary>
        public frmMain(CStoryEditorPlugin2 mStoryEditorPlugin2)
        {
            InitializeComponent();
            pData = mStoryEditorPlugin2;

            string iniFilePath = CCodePack.localApplicationDataPath + "\\velroro.biz\\StoryEditor\\plugin\\CPdf.ini";
            Directory.CreateDirectory(Path.GetDirectoryName(iniFilePath));
            ini = new IniFile(iniFilePath);
        }

        /// <summary>
        /// Returns the same object the constructor got; this form sets no field on it.
        /// </summary>
        public CStoryEditorPlugin2 getPluginData()
        {
            return pData;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            txtFileName.Text = ini["frmMain", "iniFileName"];
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // CTextと同じく、出力先はフォルダだけを覚える。
            if (txtFileName.Text == "" || Directory.Exists(txtFileName.Text))
            {
                ini["frmMain", "iniFileName"] = txtFileName.Text;
            }
            else
            {
                // A file path keeps only its folder: "D:\docs\story.pdf" is stored as "D:\docs".
                ini["frmMain", "iniFileName"] = Path.GetDirectoryName(txtFileName.Text);
            }
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            new PluginLibrary.CPluginLibrary().showAbout(pData.strDllFileName, "エクスポート-PDF形式", "pdf.png");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // CPdfPlugin.run copies this result onto the data it returns to the host.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnFileName_Click(object sender, EventArgs e)
        {
            SaveFileDialog mDlgSave = new SaveFileDialog();
            mDlgSave.FileName = pData.strNodeTitle + ".pdf";
            // A remembered folder opens as the start folder. A text that is not an existing
            // folder, such as a full file path, falls back to the story XML file's folder.
            if (Directory.Exists(txtFileName.Text))
            {
                mDlgSave.InitialDirectory = txtFileName.Text;
            }
            else
            {
                mDlgSave.InitialDirectory = Path.GetDirectoryName(pData.strXmlFileName);
            }
            mDlgSave.Filter = "PDFファイル(*.pdf)|*.pdf|すべてのファイル(*.*)|*.*";
            mDlgSave.Title = "保存先のファイルを選択してください";
            // The overwrite prompt applies only to a file picked here; a typed path is saved over
            // without asking.
            mDlgSave.OverwritePrompt = true;
            if (mDlgSave.ShowDialog() == DialogResult.OK)
            {
                txtFileName.Text = mDlgSave.FileName;
            }
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            try
            {
                // A new document is built on each run, so repeated runs do not add to earlier
                // output.
                PdfDocument document = new PdfDocument();
                document.Info.Title = pData.strNodeTitle;
                CPdfWriter writer = new CPdfWriter(document, getFontName());
                writeNode(writer, pData.treeNode);
                writer.close();
                // 空や不正なファイル名はここで例外になり、失敗のメッセージを出す。
                document.Save(txtFileName.Text);
                MessageBox.Show("エクスポートが正常に終了しました。", "エクスポート");
            }
            catch
            {
                MessageBox.Show("エクスポートが失敗しました。", "エクスポート");
            }
        }

        /// <summary>
        /// ノードのタイトルと本文を書き、子供のノードを順に書く。
        /// </summary>
        private void writeNode(CPdfWriter writer, TreeNode pNode)
        {
            // Every node's Tag must be a CStoryBoard; a failed cast throws and is reported by
            // btnRun's catch.
            CStoryBoard mStoryBoard = (CStoryBoard)pNode.Tag;
            writer.writeTitle(mStoryBoard.title);

            // 本文は物語ファイルと同じフォルダにあるShift_JISのテキスト。
            string strTxtFileName = Path.Combine(Path.GetDirectoryName(pData.strXmlFileName), mStoryBoard.body);
            // A missing body file is skipped, so the node gets only its title.
            if (File.Exists(strTxtFileName))
            {
                writer.writeText(File.ReadAllText(strTxtFileName, Encoding.GetEncoding("shift_jis")));
            }

            // Pre-order: a node comes before its children, and the recursion is as deep as the
            // tree.
            foreach (TreeNode mNode in pNode.Nodes)
            {
                writeNode(writer, mNode);
            }
        }

        private static string getFontName()
        {
            // With NullIfFontNotFound set, a missing face gives null, which the loop tests. The
            // first name that resolves wins; if none does, the first entry is returned anyway.
            FontResolver resolver = new FontResolver();
            resolver.NullIfFontNotFound = true;
            foreach (string name in fontNames)
            {
                if (resolver.ResolveTypeface(name, false, false) != null)
                {
                    return name;
                }
            }
            return fontNames[0];
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container when disposing from code.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnFileName = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnAbout = new System.Windows.Forms.Button();
            this.btnRun = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "出力ファイル名：";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(136, 13);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(365, 23);
            this.txtFileName.TabIndex = 1;
            // 
            // btnFileName
            // 
            this.btnFileName.Location = new System.Drawing.Point(507, 8);
            this.btnFileName.Name = "btnFileName";
            this.btnFileName.Size = new System.Drawing.Size(32, 32);
            this.btnFileName.TabIndex = 2;
            this.btnFileName.Text = "...";
            this.btnFileName.UseVisualStyleBackColor = true;
            this.btnFileName.Click += new System.EventHandler(btnFileName_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(13, 50);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 32);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(btnClose_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.Location = new System.Drawing.Point(94, 50);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(75, 32);
            this.btnAbout.TabIndex = 4;
            this.btnAbout.Text = "About...";
            this.btnAbout.UseVisualStyleBackColor = true;
            this.btnAbout.Click += new System.EventHandler(btnAbout_Click);
            // 
            // btnRun
            // 
            this.btnRun.Location = new System.Drawing.Point(464, 50);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(75, 32);
            this.btnRun.TabIndex = 5;
            this.btnRun.Text = "実行";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(btnRun_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(551, 94);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.btnAbout);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnFileName);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.Text = "PDF出力";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
