/*
 * Dialog for editing a deadline entry's current and starting character counts, optionally filled
 * from its linked story file through CStoryFile.getCount. On OK the counts are written to the
 * stored CDeadlineData, which is then put in Tag. Cancel writes nothing, and saving is left to the
 * caller.
 */
using System;
using System.Windows.Forms;

namespace StoryDeadline
{
    /// <summary>
    /// 文字数設定。OKで文字数を締切データに書き、Tagに入れて返す（保存は呼び出し側）。
    /// </summary>
    public partial class frmCount : Form
    {
        /// <summary>全データ（呼び出し側が渡す）</summary>
        public CDeadlineData[] _dd;
        /// <summary>データベース（呼び出し側が渡す）</summary>
        public CLilac mLilac;

        private CDeadlineData _data;

        /// <param name="dd">締切データ</param>
        /// <param name="bRead">連動する作品があれば、開いた時に作品から文字数を取得する</param>
        public frmCount(CDeadlineData dd, bool bRead)
        {
            InitializeComponent();
            _data = dd;
            // Negative counts are clamped to 0, the boxes' default Minimum, which the control
            // would otherwise reject.
            numNowCount.Value = Math.Max(0, dd.nowCount);
            numStartCount.Value = Math.Max(0, dd.startCount);
            // Reading works only for entries flagged with isStoryFile 1 that have a non-empty
            // story file name.
            btnRead.Enabled = dd.isStoryFile == 1 && dd.storyFileName != "";
            if (bRead && btnRead.Enabled)
            {
                readCount();
            }
        }

        private void readCount()
        {
            try
            {
                // Load or parse errors, and counts above the box's Maximum of 10,000,000, throw
                // here and are shown below, leaving the previous value.
                numNowCount.Value = CStoryFile.getCount(_data.storyFileName, _data.startNode);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "文字数設定");
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            readCount();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Values are within 0 to 10,000,000, so the casts fit in int.
            _data.nowCount = (int)numNowCount.Value;
            _data.startCount = (int)numStartCount.Value;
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
            this.numNowCount = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numStartCount = new System.Windows.Forms.NumericUpDown();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Text = "現在の文字数：";
            // 
            // numNowCount
            // 
            this.numNowCount.Location = new System.Drawing.Point(150, 13);
            this.numNowCount.Name = "numNowCount";
            this.numNowCount.Size = new System.Drawing.Size(150, 23);
            this.numNowCount.TabIndex = 0;
            this.numNowCount.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.numNowCount.ThousandsSeparator = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 47);
            this.label2.Name = "label2";
            this.label2.Text = "開始時の文字数：";
            // 
            // numStartCount
            // 
            this.numStartCount.Location = new System.Drawing.Point(150, 43);
            this.numStartCount.Name = "numStartCount";
            this.numStartCount.Size = new System.Drawing.Size(150, 23);
            this.numStartCount.TabIndex = 1;
            this.numStartCount.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.numStartCount.ThousandsSeparator = true;
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(150, 73);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(150, 32);
            this.btnRead.TabIndex = 2;
            this.btnRead.Text = "作品から取得";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(12, 112);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 32);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(283, 112);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 32);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmCount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 157);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.numStartCount);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numNowCount);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCount";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "文字数設定";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numNowCount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numStartCount;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
    }
}
