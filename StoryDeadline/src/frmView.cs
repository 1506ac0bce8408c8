/*
 * Shows a deadline's name with its current and goal character counts. When the deadline is linked
 * to a story file, it also shows that file's text in a read-only box.
 */
using System;
using System.Windows.Forms;

namespace StoryDeadline
{
    /// <summary>
    /// 本文閲覧（モードレス）。締切の内容と、連動する作品の本文を表示する。
    /// </summary>
    public partial class frmView : Form
    {
        /// <summary>全データ（呼び出し側が渡す）</summary>
        public CDeadlineData[] _dd;
        /// <summary>データベース（呼び出し側が渡す）</summary>
        public CLilac mLilac;

        public frmView(CDeadlineData dd)
        {
            InitializeComponent();
            this.Text = dd.name + " - 本文閲覧";
            // The "#,0" format adds thousands separators, so counts 12345 and 20000 read "12,345 /
            // 20,000".
            labelName.Text = dd.name + "　" + dd.lastCount.ToString("#,0") + " / " + dd.goalCount.ToString("#,0") + " 文字";
            try
            {
                if (dd.isStoryFile == 1 && dd.storyFileName != "")
                {
                    // Line breaks are first folded to LF and then expanded to Environment.NewLine,
                    // so mixed CRLF and LF input ends up uniform, which a multiline TextBox needs
                    // to break lines.
                    txtBody.Text = CStoryFile.getText(dd.storyFileName, dd.startNode).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
                }
            }
            catch (Exception ex)
            {
                txtBody.Text = ex.Message;
            }
            // Puts the caret at the start so the text does not appear selected.
            txtBody.Select(0, 0);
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
            this.labelName = new System.Windows.Forms.Label();
            this.txtBody = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelName.Name = "labelName";
            this.labelName.Padding = new System.Windows.Forms.Padding(4);
            this.labelName.Size = new System.Drawing.Size(560, 28);
            // 
            // txtBody
            // 
            this.txtBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBody.Multiline = true;
            this.txtBody.Name = "txtBody";
            this.txtBody.ReadOnly = true;
            this.txtBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // frmView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 480);
            this.Controls.Add(this.txtBody);
            this.Controls.Add(this.labelName);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmView";
            this.Text = "本文閲覧";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox txtBody;
    }
}
