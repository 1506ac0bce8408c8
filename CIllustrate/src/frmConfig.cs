/*
 * Shows and saves the illustration plug-in's one setting, whether it runs when a node is selected,
 * kept in a per-user INI file. Load opens the INI file and sets the checkbox from it, and
 * FormClosing writes the checkbox back, so Load must run before the form closes. About shows the
 * plug-in details for the DLL path given to the constructor.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using CodePack;
using PluginLibrary;

namespace CIllustrate
{
	public class frmConfig : Form
	{
		/// <summary>
		/// DLL path from the constructor, used only by the About box.
		/// </summary>
		private string strDllFileName;

		/// <summary>
		/// Assigned only in Load; FormClosing writes through it.
		/// </summary>
		private IniFile ini;

		private IContainer components = null;

		private CheckBox cbNodeOpen;

		private Button btnClose;

		private Button btnAbout;

		public frmConfig(string objDllFileName)
		{
			InitializeComponent();
			strDllFileName = objDllFileName;
		}

		private void btnAbout_Click(object sender, EventArgs e)
		{
			new CPluginLibrary().showAbout(strDllFileName, "プラグイン-イラスト管理", "Illustrate.png");
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			// Close still triggers FormClosing, so the setting is saved on this path too.
			base.DialogResult = DialogResult.OK;
			base.Close();
		}

		private void frmConfig_Load(object sender, EventArgs e)
		{
			string iniFileName = CCodePack.localApplicationDataPath + "\\velroro.biz\\StoryEditor\\plugin\\CIllustrate.ini";
			// The plug-in folder may not exist yet; CreateDirectory makes it, or does nothing if
			// it is already there.
			Directory.CreateDirectory(Path.GetDirectoryName(iniFileName));
			ini = new IniFile(iniFileName);
			// Only the exact value "1" turns the option on; a missing key or any other value
			// leaves the box unchecked.
			if (ini["config", "iniNodeOpen"] == "1")
			{
				cbNodeOpen.Checked = true;
			}
			else
			{
				cbNodeOpen.Checked = false;
			}
		}

		/// <summary>
		/// Runs on every close, including the title-bar button, so the checkbox state is always
		/// written back and there is no discard path.
		/// </summary>
		private void frmConfig_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (cbNodeOpen.Checked)
			{
				ini["config", "iniNodeOpen"] = "1";
			}
			else
			{
				ini["config", "iniNodeOpen"] = "0";
			}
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmConfig));
			cbNodeOpen = new System.Windows.Forms.CheckBox();
			btnClose = new System.Windows.Forms.Button();
			btnAbout = new System.Windows.Forms.Button();
			SuspendLayout();
			cbNodeOpen.AutoSize = true;
			cbNodeOpen.Location = new System.Drawing.Point(13, 13);
			cbNodeOpen.Name = "cbNodeOpen";
			cbNodeOpen.Size = new System.Drawing.Size(427, 20);
			cbNodeOpen.TabIndex = 0;
			cbNodeOpen.Text = "イラストがある場合に、ノードを選択時に、プラグインを実行する。";
			cbNodeOpen.UseVisualStyleBackColor = true;
			btnClose.Location = new System.Drawing.Point(361, 51);
			btnClose.Name = "btnClose";
			btnClose.Size = new System.Drawing.Size(75, 32);
			btnClose.TabIndex = 1;
			btnClose.Text = "閉じる";
			btnClose.UseVisualStyleBackColor = true;
			btnClose.Click += new System.EventHandler(btnClose_Click);
			btnAbout.Location = new System.Drawing.Point(12, 51);
			btnAbout.Name = "btnAbout";
			btnAbout.Size = new System.Drawing.Size(75, 32);
			btnAbout.TabIndex = 2;
			btnAbout.Text = "About...";
			btnAbout.UseVisualStyleBackColor = true;
			btnAbout.Click += new System.EventHandler(btnAbout_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(9f, 16f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(448, 95);
			Controls.Add(btnAbout);
			Controls.Add(btnClose);
			Controls.Add(cbNodeOpen);
			base.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.Margin = new System.Windows.Forms.Padding(4);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmConfig";
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "イラスト管理 設定";
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmConfig_FormClosing);
			base.Load += new System.EventHandler(frmConfig_Load);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
