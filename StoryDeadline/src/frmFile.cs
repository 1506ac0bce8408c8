/*
 * Lets the user choose the deadline data file and remembers the choice in the application
 * settings. If the file does not exist yet, it is created as a near-empty XML document. The browse
 * button only fills the text box. OK resolves the path, creates the file if needed, stores the
 * path in xmlFileName and the saved setting, then closes with DialogResult.OK. Any failure leaves
 * the dialog open and the setting unchanged.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using StoryDeadline.Properties;

namespace StoryDeadline
{
    /// <summary>
    /// 締切データファイルの指定。新しいファイル名も指定でき、その場合は空のデータファイルを作る。
    /// </summary>
    public partial class frmFile : Form
    {
        /// <summary>
        /// 選ばれたデータファイル（キャンセル時は空文字）
        /// </summary>
        public string xmlFileName = "";

        public frmFile()
        {
            InitializeComponent();
        }

        private void btnFileName_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = "StoryDeadline.xml";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            dlg.Filter = "XMLファイル(*.xml)|*.xml|すべてのファイル(*.*)|*.*";
            dlg.Title = "締切データのファイルを指定してください";
            // Overwrite prompting is off because picking an existing file means reusing it; the OK
            // handler never rewrites an existing file.
            dlg.OverwritePrompt = false;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtFileName.Text = dlg.FileName;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty box does nothing and keeps the dialog open, with no message.
            if (txtFileName.Text == "")
            {
                return;
            }
            try
            {
                // Relative input is resolved against the current directory, so the stored setting
                // holds an absolute path.
                string fileName = Path.GetFullPath(txtFileName.Text);
                if (!File.Exists(fileName))
                {
                    // Only a missing file gets this minimal UTF-8 document with an empty root
                    // element; an existing file is reused as is, with no check of its contents.
                    File.WriteAllText(fileName, "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + Environment.NewLine + "<root>" + Environment.NewLine + "</root>" + Environment.NewLine, Encoding.UTF8);
                }
                xmlFileName = fileName;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Story Deadline");
                return;
            }
            // 次回からは聞かない
            Settings.Default.xmlFileName = xmlFileName;
            Settings.Default.Save();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private System.ComponentModel.IContainer components = null;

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
            this.label1 = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnFileName = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "締切データのファイル：";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(12, 40);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(420, 23);
            this.txtFileName.TabIndex = 0;
            // 
            // btnFileName
            // 
            this.btnFileName.Location = new System.Drawing.Point(438, 35);
            this.btnFileName.Name = "btnFileName";
            this.btnFileName.Size = new System.Drawing.Size(32, 32);
            this.btnFileName.TabIndex = 1;
            this.btnFileName.Text = "...";
            this.btnFileName.Click += new System.EventHandler(this.btnFileName_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(395, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 32);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(12, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 32);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmFile
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 124);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnFileName);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "締切データの指定";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Button btnFileName;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
