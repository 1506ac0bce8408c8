/*
 * Dialog for adding or editing one story record. It works directly on the CLauncherData it is
 * given, or on a fresh one from the parameterless constructor, which also hides the delete box. OK
 * writes the title, file name and delete flag into that same object, and getResult returns it.
 * After Cancel, getResult returns the object with its fields unchanged. The window opens at the
 * saved frmRegistPoint and stores its position on every close, whichever way it was closed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using StoryLauncher.Properties;

namespace StoryLauncher
{
    /// <summary>
    /// 物語の登録/編集。位置は frmRegistPoint に置き、閉じる時に覚える。
    /// </summary>
    public partial class frmRegist : Form
    {
        /// <summary>
        /// The record being edited is the caller's object, not a copy, so changes made on OK are
        /// visible through every other reference to it.
        /// </summary>
        private CLauncherData _data;

        /// <summary>
        /// 新しく登録する
        /// </summary>
        public frmRegist() : this(new CLauncherData())
        {
            // 削除は編集の時だけ
            cbDelete.Visible = false;
        }

        /// <summary>
        /// 登録済みの物語を編集する
        /// </summary>
        public frmRegist(CLauncherData dd)
        {
            InitializeComponent();
            _data = dd;
            txtName.Text = dd.name;
            txtStoryFileName.Text = dd.storyFileName;
            // Any non-zero isDelete shows as checked, but OK writes back only 0 or 1, so a stored
            // 2 becomes 1 after OK.
            cbDelete.Checked = dd.isDelete != 0;
            this.Location = Settings.Default.frmRegistPoint;
        }

        /// <summary>
        /// 入力した結果
        /// </summary>
        public CLauncherData getResult()
        {
            return _data;
        }

        private void btnStoryFileName_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.FileName = txtStoryFileName.Text;
            dlg.Filter = "物語ファイル(*.sep)|*.sep|すべてのファイル(*.*)|*.*";
            dlg.Title = "物語ファイルを選択してください";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtStoryFileName.Text = dlg.FileName;
                // The title is filled from the file name only when it is empty, so Tale.sep gives
                // Tale, and a typed title is never overwritten.
                if (txtName.Text == "")
                {
                    txtName.Text = Path.GetFileNameWithoutExtension(dlg.FileName);
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            _data.name = txtName.Text;
            _data.storyFileName = txtStoryFileName.Text;
            _data.isDelete = cbDelete.Checked ? 1 : 0;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void frmRegist_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This runs on every close, whether by OK, by Cancel or from the title bar, so the
            // next frmRegist opens where this one was left.
            Settings.Default.frmRegistPoint = this.Location;
            Settings.Default.Save();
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
            this.txtName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtStoryFileName = new System.Windows.Forms.TextBox();
            this.btnStoryFileName = new System.Windows.Forms.Button();
            this.cbDelete = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Text = "タイトル：";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(150, 13);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(358, 23);
            this.txtName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 47);
            this.label2.Name = "label2";
            this.label2.Text = "物語ファイル：";
            // 
            // txtStoryFileName
            // 
            this.txtStoryFileName.Location = new System.Drawing.Point(150, 43);
            this.txtStoryFileName.Name = "txtStoryFileName";
            this.txtStoryFileName.Size = new System.Drawing.Size(320, 23);
            this.txtStoryFileName.TabIndex = 1;
            // 
            // btnStoryFileName
            // 
            this.btnStoryFileName.Location = new System.Drawing.Point(476, 38);
            this.btnStoryFileName.Name = "btnStoryFileName";
            this.btnStoryFileName.Size = new System.Drawing.Size(32, 32);
            this.btnStoryFileName.TabIndex = 2;
            this.btnStoryFileName.Text = "...";
            this.btnStoryFileName.Click += new System.EventHandler(this.btnStoryFileName_Click);
            // 
            // cbDelete
            // 
            this.cbDelete.Location = new System.Drawing.Point(12, 82);
            this.cbDelete.Name = "cbDelete";
            this.cbDelete.Size = new System.Drawing.Size(400, 23);
            this.cbDelete.TabIndex = 3;
            this.cbDelete.Text = "削除する（一覧に表示しない）";
            this.cbDelete.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(12, 112);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 32);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(433, 112);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 32);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmRegist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 157);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.cbDelete);
            this.Controls.Add(this.btnStoryFileName);
            this.Controls.Add(this.txtStoryFileName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRegist";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "物語の登録/編集";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRegist_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtStoryFileName;
        private System.Windows.Forms.Button btnStoryFileName;
        private System.Windows.Forms.CheckBox cbDelete;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
    }
}
