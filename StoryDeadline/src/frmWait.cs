/*
 * Counts the characters of a linked story file while a small wait dialog is shown, optionally
 * saves the count, and closes itself. The work runs in the Shown handler. When saving, the caller
 * must set _dd and mLilac before showing the form, and it reads the updated _dd afterwards.
 */
using System;
using System.Windows.Forms;

namespace StoryDeadline
{
    /// <summary>
    /// 文字数取得中の表示。連動する作品から文字数を読み、締切データに書いて保存し、自分で閉じる。
    /// </summary>
    public partial class frmWait : Form
    {
        /// <summary>全データ。入口で受け取り、更新したものを出口で返す。</summary>
        public CDeadlineData[] _dd;
        /// <summary>データベース（呼び出し側が渡す）</summary>
        public CLilac mLilac;

        private CDeadlineData _data;
        private bool _bSave;

        /// <param name="dd">締切データ</param>
        /// <param name="bSave">取得した文字数をデータベースに保存する</param>
        public frmWait(CDeadlineData dd, bool bSave)
        {
            InitializeComponent();
            _data = dd;
            _bSave = bSave;
            labelName.Text = dd.name;
        }

        private void frmWait_Shown(object sender, EventArgs e)
        {
            // Lets the labels paint before the blocking count call below.
            Application.DoEvents();
            try
            {
                _data.nowCount = CStoryFile.getCount(_data.storyFileName, _data.startNode);
                if (_bSave)
                {
                    // The array returned by dbUpdate replaces _dd; it is what gets saved and
                    // handed back to the caller.
                    _dd = mLilac.dbUpdate(_dd, _data);
                    mLilac.dbSave(_dd);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(_data.name + Environment.NewLine + ex.Message, "全文字数取得");
            }
            // Runs on success and failure alike, since the form has no control box for the user to
            // close it.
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
            this.labelName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "文字数を取得しています...";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(12, 45);
            this.labelName.Name = "labelName";
            // 
            // frmWait
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 80);
            this.ControlBox = false;
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmWait";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "全文字数取得";
            this.Shown += new System.EventHandler(this.frmWait_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelName;
    }
}
