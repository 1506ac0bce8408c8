/*
 * Shows the stored settings in a dialog and writes them back only on OK. The constructor copies
 * five Settings.Default values into the controls once InitializeComponent has built them.
 * btnOK_Click copies them back, calls Save to persist them and returns DialogResult.OK, while
 * Cancel closes without changing the settings.
 */
using System;
using System.Windows.Forms;
using StoryDeadline.Properties;

namespace StoryDeadline
{
    /// <summary>
    /// 設定。OKで保存してOKを返す。
    /// </summary>
    public partial class frmConfig : Form
    {
        public frmConfig()
        {
            // Must run first: the controls, their item lists and numInputCount's maximum of
            // 10,000,000 exist only after this, and the default maximum of 100 would reject a
            // larger stored count.
            InitializeComponent();

            cbRelationName.Checked = Settings.Default.relationName;
            // Stored indexes must fit the lists built below, 0 to 2 here and 0 to 3 for cmbDClick,
            // or setting SelectedIndex throws.
            cmbDeadline.SelectedIndex = Settings.Default.frmMain_listView_DeadlineCheck;
            numInputCount.Value = Settings.Default.InputCount;
            cmbDClick.SelectedIndex = Settings.Default.frmMain_listView_DClick;
            txtRssUrl.Text = Settings.Default.RssUrl;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Settings.Default.relationName = cbRelationName.Checked;
            Settings.Default.frmMain_listView_DeadlineCheck = cmbDeadline.SelectedIndex;
            // The cast cannot overflow, since the control holds whole numbers from 0 to
            // 10,000,000.
            Settings.Default.InputCount = (int)numInputCount.Value;
            Settings.Default.frmMain_listView_DClick = cmbDClick.SelectedIndex;
            Settings.Default.RssUrl = txtRssUrl.Text;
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
            this.cbRelationName = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbDeadline = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numInputCount = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbDClick = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtRssUrl = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbRelationName
            // 
            this.cbRelationName.Location = new System.Drawing.Point(12, 13);
            this.cbRelationName.Name = "cbRelationName";
            this.cbRelationName.Size = new System.Drawing.Size(400, 23);
            this.cbRelationName.TabIndex = 0;
            this.cbRelationName.Text = "連動作品をファイル名で表示する";
            this.cbRelationName.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 47);
            this.label1.Name = "label1";
            this.label1.Text = "色と目標の締切：";
            // 
            // cmbDeadline
            // 
            this.cmbDeadline.Location = new System.Drawing.Point(150, 43);
            this.cmbDeadline.Name = "cmbDeadline";
            this.cmbDeadline.Size = new System.Drawing.Size(200, 23);
            this.cmbDeadline.TabIndex = 1;
            this.cmbDeadline.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeadline.Items.AddRange(new object[] {
            "締切",
            "最終締切",
            "限界締切"});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 77);
            this.label2.Name = "label2";
            this.label2.Text = "1日の入力目安：";
            // 
            // numInputCount
            // 
            this.numInputCount.Location = new System.Drawing.Point(150, 73);
            this.numInputCount.Name = "numInputCount";
            this.numInputCount.Size = new System.Drawing.Size(150, 23);
            this.numInputCount.TabIndex = 2;
            this.numInputCount.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.numInputCount.ThousandsSeparator = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 107);
            this.label3.Name = "label3";
            this.label3.Text = "ダブルクリック：";
            // 
            // cmbDClick
            // 
            this.cmbDClick.Location = new System.Drawing.Point(150, 103);
            this.cmbDClick.Name = "cmbDClick";
            this.cmbDClick.Size = new System.Drawing.Size(200, 23);
            this.cmbDClick.TabIndex = 3;
            this.cmbDClick.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDClick.Items.AddRange(new object[] {
            "本文閲覧",
            "ファイル実行",
            "文字数設定",
            "編集"});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 137);
            this.label4.Name = "label4";
            this.label4.Text = "RSSのURL：";
            // 
            // txtRssUrl
            // 
            this.txtRssUrl.Location = new System.Drawing.Point(150, 133);
            this.txtRssUrl.Name = "txtRssUrl";
            this.txtRssUrl.Size = new System.Drawing.Size(358, 23);
            this.txtRssUrl.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(12, 163);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 32);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(433, 163);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 32);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 208);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtRssUrl);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbDClick);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numInputCount);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbDeadline);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbRelationName);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "設定";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox cbRelationName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbDeadline;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numInputCount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbDClick;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtRssUrl;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
    }
}
