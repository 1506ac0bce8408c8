/*
 * Edits one deadline record in a dialog. The constructor copies each field of the given record
 * into the controls, and OK copies the controls back into the stored record, puts it in Tag and
 * closes with DialogResult.OK. Cancel closes without touching the record, because fields are
 * written only in the OK handler. The browse button fills the linked story file path and checks
 * the link box.
 */
using System;
using System.Windows.Forms;

namespace StoryDeadline
{
    /// <summary>
    /// 締切の登録/編集。OKで入力した内容を締切データに書き、Tagに入れて返す。
    /// </summary>
    public partial class frmRegist : Form
    {
        private CDeadlineData _data;

        public frmRegist(CDeadlineData dd)
        {
            InitializeComponent();
            _data = dd;

            txtName.Text = dd.name;
            txtOutline.Text = dd.outline;
            txtCategory.Text = dd.category;
            txtSiteUrl.Text = dd.siteUrl;
            // NumericUpDown throws when Value is below its Minimum of 0, so a negative goal count
            // is shown as 0, and it is saved as 0 if OK is pressed.
            numGoalCount.Value = Math.Max(0, dd.goalCount);
            dtFirstDeadline.Value = dd.FirstDeadline;
            dtLastDeadline.Value = dd.LastDeadline;
            dtHellDeadline.Value = dd.HellDeadline;
            // The link box is checked only when isStoryFile is exactly 1, while the delete box
            // below is checked for any non-zero isDelete; both are written back as 1 or 0.
            cbStoryFile.Checked = dd.isStoryFile == 1;
            txtStoryFileName.Text = dd.storyFileName;
            txtStartNode.Text = dd.startNode;
            cbDelete.Checked = dd.isDelete != 0;
        }

        private void btnStoryFileName_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.FileName = txtStoryFileName.Text;
            dlg.Filter = "物語ファイル(*.sep)|*.sep|すべてのファイル(*.*)|*.*";
            dlg.Title = "連動する作品ファイルを選択してください";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtStoryFileName.Text = dlg.FileName;
                // Choosing a file also turns the link on, so the box need not be checked
                // separately.
                cbStoryFile.Checked = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            _data.name = txtName.Text;
            _data.outline = txtOutline.Text;
            _data.category = txtCategory.Text;
            _data.siteUrl = txtSiteUrl.Text;
            // The control's range of 0 to 10,000,000 bounds the stored goal count.
            _data.goalCount = (int)numGoalCount.Value;
            // Date drops the time part, so all three deadlines are stored at midnight whatever
            // time the pickers hold.
            _data.FirstDeadline = dtFirstDeadline.Value.Date;
            _data.LastDeadline = dtLastDeadline.Value.Date;
            _data.HellDeadline = dtHellDeadline.Value.Date;
            _data.isStoryFile = cbStoryFile.Checked ? 1 : 0;
            _data.storyFileName = txtStoryFileName.Text;
            _data.startNode = txtStartNode.Text;
            _data.isDelete = cbDelete.Checked ? 1 : 0;

            // Callers read the edited record from Tag after the dialog returns OK.
            this.Tag = _data;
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
            this.txtName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtOutline = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCategory = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSiteUrl = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.numGoalCount = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.dtFirstDeadline = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.dtLastDeadline = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.dtHellDeadline = new System.Windows.Forms.DateTimePicker();
            this.cbStoryFile = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtStoryFileName = new System.Windows.Forms.TextBox();
            this.btnStoryFileName = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.txtStartNode = new System.Windows.Forms.TextBox();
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
            this.label1.Text = "締切名：";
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
            this.label2.Text = "要項：";
            // 
            // txtOutline
            // 
            this.txtOutline.Location = new System.Drawing.Point(150, 43);
            this.txtOutline.Name = "txtOutline";
            this.txtOutline.Size = new System.Drawing.Size(358, 23);
            this.txtOutline.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 77);
            this.label3.Name = "label3";
            this.label3.Text = "カテゴリ：";
            // 
            // txtCategory
            // 
            this.txtCategory.Location = new System.Drawing.Point(150, 73);
            this.txtCategory.Name = "txtCategory";
            this.txtCategory.Size = new System.Drawing.Size(358, 23);
            this.txtCategory.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 107);
            this.label4.Name = "label4";
            this.label4.Text = "サイトURL：";
            // 
            // txtSiteUrl
            // 
            this.txtSiteUrl.Location = new System.Drawing.Point(150, 103);
            this.txtSiteUrl.Name = "txtSiteUrl";
            this.txtSiteUrl.Size = new System.Drawing.Size(358, 23);
            this.txtSiteUrl.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 137);
            this.label5.Name = "label5";
            this.label5.Text = "必要文字数：";
            // 
            // numGoalCount
            // 
            this.numGoalCount.Location = new System.Drawing.Point(150, 133);
            this.numGoalCount.Name = "numGoalCount";
            this.numGoalCount.Size = new System.Drawing.Size(150, 23);
            this.numGoalCount.TabIndex = 4;
            this.numGoalCount.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.numGoalCount.ThousandsSeparator = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 167);
            this.label6.Name = "label6";
            this.label6.Text = "締切：";
            // 
            // dtFirstDeadline
            // 
            this.dtFirstDeadline.Location = new System.Drawing.Point(150, 163);
            this.dtFirstDeadline.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFirstDeadline.Name = "dtFirstDeadline";
            this.dtFirstDeadline.Size = new System.Drawing.Size(200, 23);
            this.dtFirstDeadline.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 197);
            this.label7.Name = "label7";
            this.label7.Text = "最終締切：";
            // 
            // dtLastDeadline
            // 
            this.dtLastDeadline.Location = new System.Drawing.Point(150, 193);
            this.dtLastDeadline.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtLastDeadline.Name = "dtLastDeadline";
            this.dtLastDeadline.Size = new System.Drawing.Size(200, 23);
            this.dtLastDeadline.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 227);
            this.label8.Name = "label8";
            this.label8.Text = "限界締切：";
            // 
            // dtHellDeadline
            // 
            this.dtHellDeadline.Location = new System.Drawing.Point(150, 223);
            this.dtHellDeadline.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtHellDeadline.Name = "dtHellDeadline";
            this.dtHellDeadline.Size = new System.Drawing.Size(200, 23);
            this.dtHellDeadline.TabIndex = 7;
            // 
            // cbStoryFile
            // 
            this.cbStoryFile.Location = new System.Drawing.Point(12, 253);
            this.cbStoryFile.Name = "cbStoryFile";
            this.cbStoryFile.Size = new System.Drawing.Size(300, 23);
            this.cbStoryFile.TabIndex = 8;
            this.cbStoryFile.Text = "作品ファイルと連動する";
            this.cbStoryFile.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 287);
            this.label9.Name = "label9";
            this.label9.Text = "作品ファイル：";
            // 
            // txtStoryFileName
            // 
            this.txtStoryFileName.Location = new System.Drawing.Point(150, 283);
            this.txtStoryFileName.Name = "txtStoryFileName";
            this.txtStoryFileName.Size = new System.Drawing.Size(320, 23);
            this.txtStoryFileName.TabIndex = 9;
            // 
            // btnStoryFileName
            // 
            this.btnStoryFileName.Location = new System.Drawing.Point(476, 278);
            this.btnStoryFileName.Name = "btnStoryFileName";
            this.btnStoryFileName.Size = new System.Drawing.Size(32, 32);
            this.btnStoryFileName.TabIndex = 10;
            this.btnStoryFileName.Text = "...";
            this.btnStoryFileName.Click += new System.EventHandler(this.btnStoryFileName_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 326);
            this.label10.Name = "label10";
            this.label10.Text = "開始ノード：";
            // 
            // txtStartNode
            // 
            this.txtStartNode.Location = new System.Drawing.Point(150, 322);
            this.txtStartNode.Name = "txtStartNode";
            this.txtStartNode.Size = new System.Drawing.Size(358, 23);
            this.txtStartNode.TabIndex = 11;
            // 
            // cbDelete
            // 
            this.cbDelete.Location = new System.Drawing.Point(12, 352);
            this.cbDelete.Name = "cbDelete";
            this.cbDelete.Size = new System.Drawing.Size(300, 23);
            this.cbDelete.TabIndex = 12;
            this.cbDelete.Text = "削除する（一覧に表示しない）";
            this.cbDelete.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(12, 382);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 32);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(433, 382);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 32);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmRegist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 427);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.cbDelete);
            this.Controls.Add(this.txtStartNode);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.btnStoryFileName);
            this.Controls.Add(this.txtStoryFileName);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cbStoryFile);
            this.Controls.Add(this.dtHellDeadline);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.dtLastDeadline);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dtFirstDeadline);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.numGoalCount);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtSiteUrl);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtCategory);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtOutline);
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
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "締切の登録/編集";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtOutline;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtCategory;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSiteUrl;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numGoalCount;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dtFirstDeadline;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dtLastDeadline;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DateTimePicker dtHellDeadline;
        private System.Windows.Forms.CheckBox cbStoryFile;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtStoryFileName;
        private System.Windows.Forms.Button btnStoryFileName;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtStartNode;
        private System.Windows.Forms.CheckBox cbDelete;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
    }
}
