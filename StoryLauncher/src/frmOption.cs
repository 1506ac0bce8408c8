/*
 * Dialog that edits four user-scoped settings: the story folder, automatic registration, automatic
 * refresh and the data file path. The constructor copies the current Settings.Default values into
 * the controls. The two browse buttons change only the text boxes. Nothing reaches the settings
 * until OK, which writes all four back, sets viewSetting to true and saves. Cancel leaves the
 * stored settings untouched and returns DialogResult.Cancel to the caller.
 */
using System;
using System.Windows.Forms;
using StoryLauncher.Properties;

namespace StoryLauncher
{
    /// <summary>
    /// 設定。OKで保存し、次回からは起動時に表示しない。
    /// </summary>
    public partial class frmOption : Form
    {
        public frmOption()
        {
            InitializeComponent();

            // The controls are filled after InitializeComponent because they do not exist before
            // it runs.
            txtDefaultFolder.Text = Settings.Default.defaultFolder;
            cbAutoRegist.Checked = Settings.Default.autoRegist;
            cbAutoRefresh.Checked = Settings.Default.autoRefresh;
            txtXmlFileName.Text = Settings.Default.xmlFileName;
        }

        private void btnDefaultFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            // Browsing starts from the folder currently in the text box, so it refines the value
            // shown rather than the saved one.
            dlg.SelectedPath = txtDefaultFolder.Text;
            dlg.Description = "物語ファイルを探すフォルダを選択してください";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtDefaultFolder.Text = dlg.SelectedPath;
            }
        }

        private void btnXmlFileName_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = "StoryLauncher.xml";
            dlg.Filter = "XMLファイル(*.xml)|*.xml|すべてのファイル(*.*)|*.*";
            dlg.Title = "データファイルを指定してください";
            // No overwrite warning is shown because the dialog only picks a path, which goes into
            // the text box, so choosing an existing data file writes nothing here.
            dlg.OverwritePrompt = false;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtXmlFileName.Text = dlg.FileName;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Settings.Default.defaultFolder = txtDefaultFolder.Text;
            Settings.Default.autoRegist = cbAutoRegist.Checked;
            Settings.Default.autoRefresh = cbAutoRefresh.Checked;
            Settings.Default.xmlFileName = txtXmlFileName.Text;
            // viewSetting becomes true on every OK, even if nothing was changed, and Cancel never
            // sets it.
            Settings.Default.viewSetting = true;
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
            this.txtDefaultFolder = new System.Windows.Forms.TextBox();
            this.btnDefaultFolder = new System.Windows.Forms.Button();
            this.cbAutoRegist = new System.Windows.Forms.CheckBox();
            this.cbAutoRefresh = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtXmlFileName = new System.Windows.Forms.TextBox();
            this.btnXmlFileName = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Text = "物語のフォルダ：";
            // 
            // txtDefaultFolder
            // 
            this.txtDefaultFolder.Location = new System.Drawing.Point(150, 13);
            this.txtDefaultFolder.Name = "txtDefaultFolder";
            this.txtDefaultFolder.Size = new System.Drawing.Size(320, 23);
            this.txtDefaultFolder.TabIndex = 0;
            // 
            // btnDefaultFolder
            // 
            this.btnDefaultFolder.Location = new System.Drawing.Point(476, 8);
            this.btnDefaultFolder.Name = "btnDefaultFolder";
            this.btnDefaultFolder.Size = new System.Drawing.Size(32, 32);
            this.btnDefaultFolder.TabIndex = 1;
            this.btnDefaultFolder.Text = "...";
            this.btnDefaultFolder.Click += new System.EventHandler(this.btnDefaultFolder_Click);
            // 
            // cbAutoRegist
            // 
            this.cbAutoRegist.Location = new System.Drawing.Point(12, 52);
            this.cbAutoRegist.Name = "cbAutoRegist";
            this.cbAutoRegist.Size = new System.Drawing.Size(400, 23);
            this.cbAutoRegist.TabIndex = 2;
            this.cbAutoRegist.Text = "フォルダの物語を自動で登録する";
            this.cbAutoRegist.UseVisualStyleBackColor = true;
            // 
            // cbAutoRefresh
            // 
            this.cbAutoRefresh.Location = new System.Drawing.Point(12, 82);
            this.cbAutoRefresh.Name = "cbAutoRefresh";
            this.cbAutoRefresh.Size = new System.Drawing.Size(400, 23);
            this.cbAutoRefresh.TabIndex = 3;
            this.cbAutoRefresh.Text = "日付が変わったら一覧を描き直す";
            this.cbAutoRefresh.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 116);
            this.label2.Name = "label2";
            this.label2.Text = "データファイル：";
            // 
            // txtXmlFileName
            // 
            this.txtXmlFileName.Location = new System.Drawing.Point(150, 112);
            this.txtXmlFileName.Name = "txtXmlFileName";
            this.txtXmlFileName.Size = new System.Drawing.Size(320, 23);
            this.txtXmlFileName.TabIndex = 4;
            // 
            // btnXmlFileName
            // 
            this.btnXmlFileName.Location = new System.Drawing.Point(476, 107);
            this.btnXmlFileName.Name = "btnXmlFileName";
            this.btnXmlFileName.Size = new System.Drawing.Size(32, 32);
            this.btnXmlFileName.TabIndex = 5;
            this.btnXmlFileName.Text = "...";
            this.btnXmlFileName.Click += new System.EventHandler(this.btnXmlFileName_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(12, 151);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 32);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(433, 151);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 32);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 196);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnXmlFileName);
            this.Controls.Add(this.txtXmlFileName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbAutoRefresh);
            this.Controls.Add(this.cbAutoRegist);
            this.Controls.Add(this.btnDefaultFolder);
            this.Controls.Add(this.txtDefaultFolder);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOption";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "設定";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDefaultFolder;
        private System.Windows.Forms.Button btnDefaultFolder;
        private System.Windows.Forms.CheckBox cbAutoRegist;
        private System.Windows.Forms.CheckBox cbAutoRefresh;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtXmlFileName;
        private System.Windows.Forms.Button btnXmlFileName;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
    }
}
