namespace StoryDeadline
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDataRegist = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDataEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDataView = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDataCount = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuDataRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuDataGetRss = new System.Windows.Forms.ToolStripMenuItem();
            this.menuView = new System.Windows.Forms.ToolStripMenuItem();
            this.menuViewAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuViewRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpSupporter = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpDeveloper = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpContact = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusNovelCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusGoalCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusAverageCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel = new System.Windows.Forms.Panel();
            this.listView = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colStory = new System.Windows.Forms.ColumnHeader();
            this.colProgress = new System.Windows.Forms.ColumnHeader();
            this.colOutline = new System.Windows.Forms.ColumnHeader();
            this.colCategory = new System.Windows.Forms.ColumnHeader();
            this.colCount = new System.Windows.Forms.ColumnHeader();
            this.colGoal = new System.Windows.Forms.ColumnHeader();
            this.colDeadline1 = new System.Windows.Forms.ColumnHeader();
            this.colTarget1 = new System.Windows.Forms.ColumnHeader();
            this.colDaysLeft1 = new System.Windows.Forms.ColumnHeader();
            this.colDeadline2 = new System.Windows.Forms.ColumnHeader();
            this.colTarget2 = new System.Windows.Forms.ColumnHeader();
            this.colDaysLeft2 = new System.Windows.Forms.ColumnHeader();
            this.colDeadline3 = new System.Windows.Forms.ColumnHeader();
            this.colTarget3 = new System.Windows.Forms.ColumnHeader();
            this.colDaysLeft3 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.stripDataRegist = new System.Windows.Forms.ToolStripMenuItem();
            this.stripDataEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.stripDataView = new System.Windows.Forms.ToolStripMenuItem();
            this.stripDataCount = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.panel.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 60000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuData,
            this.menuView,
            this.menuHelp});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(624, 24);
            this.menuStrip.TabIndex = 3;
            this.menuStrip.Text = "menuStrip1";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFileSetting,
            this.toolStripMenuItem1,
            this.menuFileExit});
            this.menuFile.Name = "menuFile";
            this.menuFile.Size = new System.Drawing.Size(67, 20);
            this.menuFile.Text = "ファイル(&F)";
            // 
            // menuFileSetting
            // 
            this.menuFileSetting.Name = "menuFileSetting";
            this.menuFileSetting.Size = new System.Drawing.Size(113, 22);
            this.menuFileSetting.Text = "設定(&S)";
            this.menuFileSetting.Click += new System.EventHandler(this.menuFileSetting_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(110, 6);
            // 
            // menuFileExit
            // 
            this.menuFileExit.Name = "menuFileExit";
            this.menuFileExit.Size = new System.Drawing.Size(113, 22);
            this.menuFileExit.Text = "終了(&X)";
            this.menuFileExit.Click += new System.EventHandler(this.menuFileExit_Click);
            // 
            // menuData
            // 
            this.menuData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDataRegist,
            this.menuDataEdit,
            this.menuDataView,
            this.menuDataCount,
            this.toolStripMenuItem2,
            this.menuDataRefresh,
            this.toolStripMenuItem3,
            this.menuDataGetRss});
            this.menuData.Name = "menuData";
            this.menuData.Size = new System.Drawing.Size(61, 20);
            this.menuData.Text = "データ(&D)";
            this.menuData.DropDownOpening += new System.EventHandler(this.menuData_DropDownOpening);
            // 
            // menuDataRegist
            // 
            this.menuDataRegist.Name = "menuDataRegist";
            this.menuDataRegist.Size = new System.Drawing.Size(161, 22);
            this.menuDataRegist.Text = "登録(&R)";
            this.menuDataRegist.Click += new System.EventHandler(this.menuDataRegist_Click);
            // 
            // menuDataEdit
            // 
            this.menuDataEdit.Name = "menuDataEdit";
            this.menuDataEdit.Size = new System.Drawing.Size(161, 22);
            this.menuDataEdit.Text = "編集(&E)";
            this.menuDataEdit.Click += new System.EventHandler(this.menuDataEdit_Click);
            // 
            // menuDataView
            // 
            this.menuDataView.Name = "menuDataView";
            this.menuDataView.Size = new System.Drawing.Size(161, 22);
            this.menuDataView.Text = "表示(&V)";
            this.menuDataView.Click += new System.EventHandler(this.menuDataView_Click);
            // 
            // menuDataCount
            // 
            this.menuDataCount.Name = "menuDataCount";
            this.menuDataCount.Size = new System.Drawing.Size(161, 22);
            this.menuDataCount.Text = "文字数設定(&S)";
            this.menuDataCount.Click += new System.EventHandler(this.menuDataCount_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(158, 6);
            // 
            // menuDataRefresh
            // 
            this.menuDataRefresh.Name = "menuDataRefresh";
            this.menuDataRefresh.Size = new System.Drawing.Size(161, 22);
            this.menuDataRefresh.Text = "全文字数取得(&R)";
            this.menuDataRefresh.Click += new System.EventHandler(this.menuDataRefresh_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(158, 6);
            // 
            // menuDataGetRss
            // 
            this.menuDataGetRss.Name = "menuDataGetRss";
            this.menuDataGetRss.Size = new System.Drawing.Size(161, 22);
            this.menuDataGetRss.Text = "RSS登録(&A)";
            this.menuDataGetRss.Click += new System.EventHandler(this.menuDataGetRss_Click);
            // 
            // menuView
            // 
            this.menuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuViewAll,
            this.toolStripMenuItem4,
            this.menuViewRefresh});
            this.menuView.Name = "menuView";
            this.menuView.Size = new System.Drawing.Size(58, 20);
            this.menuView.Text = "表示(&V)";
            // 
            // menuViewAll
            // 
            this.menuViewAll.Name = "menuViewAll";
            this.menuViewAll.Size = new System.Drawing.Size(152, 22);
            this.menuViewAll.Text = "全データ表示(&A)";
            this.menuViewAll.Click += new System.EventHandler(this.menuViewAll_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(149, 6);
            // 
            // menuViewRefresh
            // 
            this.menuViewRefresh.Name = "menuViewRefresh";
            this.menuViewRefresh.Size = new System.Drawing.Size(152, 22);
            this.menuViewRefresh.Text = "再描画(&R)";
            this.menuViewRefresh.Click += new System.EventHandler(this.menuViewRefresh_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuHelpSupporter,
            this.menuHelpVersion,
            this.menuHelpDeveloper,
            this.menuHelpContact,
            this.toolStripMenuItem5,
            this.menuHelpAbout});
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.Size = new System.Drawing.Size(65, 20);
            this.menuHelp.Text = "ヘルプ(&H)";
            // 
            // menuHelpSupporter
            // 
            this.menuHelpSupporter.Name = "menuHelpSupporter";
            this.menuHelpSupporter.Size = new System.Drawing.Size(180, 22);
            this.menuHelpSupporter.Text = "サポータ登録(&R)";
            this.menuHelpSupporter.Click += new System.EventHandler(this.menuHelpSupporter_Click);
            // 
            // menuHelpVersion
            // 
            this.menuHelpVersion.Name = "menuHelpVersion";
            this.menuHelpVersion.Size = new System.Drawing.Size(180, 22);
            this.menuHelpVersion.Text = "最新バージョン確認(&S)";
            this.menuHelpVersion.Click += new System.EventHandler(this.menuHelpVersion_Click);
            // 
            // menuHelpDeveloper
            // 
            this.menuHelpDeveloper.Name = "menuHelpDeveloper";
            this.menuHelpDeveloper.Size = new System.Drawing.Size(180, 22);
            this.menuHelpDeveloper.Text = "開発者(&D)";
            this.menuHelpDeveloper.Click += new System.EventHandler(this.menuHelpDeveloper_Click);
            // 
            // menuHelpContact
            // 
            this.menuHelpContact.Name = "menuHelpContact";
            this.menuHelpContact.Size = new System.Drawing.Size(180, 22);
            this.menuHelpContact.Text = "問い合わせ(&C)";
            this.menuHelpContact.Click += new System.EventHandler(this.menuHelpContact_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(177, 6);
            // 
            // menuHelpAbout
            // 
            this.menuHelpAbout.Name = "menuHelpAbout";
            this.menuHelpAbout.Size = new System.Drawing.Size(180, 22);
            this.menuHelpAbout.Text = "バージョン情報(&A)";
            this.menuHelpAbout.Click += new System.EventHandler(this.menuHelpAbout_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusNovelCount,
            this.statusGoalCount,
            this.statusAverageCount});
            this.statusStrip.Location = new System.Drawing.Point(0, 417);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(624, 24);
            this.statusStrip.TabIndex = 4;
            // 
            // statusNovelCount
            // 
            this.statusNovelCount.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.statusNovelCount.Name = "statusNovelCount";
            this.statusNovelCount.Size = new System.Drawing.Size(369, 19);
            this.statusNovelCount.Spring = true;
            this.statusNovelCount.Text = "toolStripStatusLabel1";
            this.statusNovelCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // statusGoalCount
            // 
            this.statusGoalCount.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.statusGoalCount.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.statusGoalCount.Name = "statusGoalCount";
            this.statusGoalCount.Size = new System.Drawing.Size(122, 19);
            this.statusGoalCount.Text = "toolStripStatusLabel1";
            this.statusGoalCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // statusAverageCount
            // 
            this.statusAverageCount.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.statusAverageCount.Name = "statusAverageCount";
            this.statusAverageCount.Size = new System.Drawing.Size(118, 19);
            this.statusAverageCount.Text = "toolStripStatusLabel1";
            // 
            // panel
            // 
            this.panel.Controls.Add(this.listView);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 24);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(624, 393);
            this.panel.TabIndex = 5;
            // 
            // listView
            // 
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colStory,
            this.colProgress,
            this.colOutline,
            this.colCategory,
            this.colCount,
            this.colGoal,
            this.colDeadline1,
            this.colTarget1,
            this.colDaysLeft1,
            this.colDeadline2,
            this.colTarget2,
            this.colDaysLeft2,
            this.colDeadline3,
            this.colTarget3,
            this.colDaysLeft3});
            this.listView.ContextMenuStrip = this.contextMenuStrip;
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.HideSelection = false;
            this.listView.Location = new System.Drawing.Point(0, 0);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(624, 393);
            this.listView.TabIndex = 3;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.DoubleClick += new System.EventHandler(this.listView_DoubleClick);
            // 
            // colName
            // 
            this.colName.Text = "締切名";
            // 
            // colStory
            // 
            this.colStory.Text = "連動";
            this.colStory.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // colProgress
            // 
            this.colProgress.Text = "進捗";
            this.colProgress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // colOutline
            // 
            this.colOutline.Text = "要項";
            // 
            // colCategory
            // 
            this.colCategory.Text = "カテゴリ";
            // 
            // colCount
            // 
            this.colCount.Text = "文字数";
            this.colCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // colGoal
            // 
            this.colGoal.Text = "必要文字数";
            this.colGoal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // colDeadline1
            // 
            this.colDeadline1.Text = "締切";
            // 
            // colTarget1
            // 
            this.colTarget1.Text = "目標";
            this.colTarget1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // colDaysLeft1
            // 
            this.colDaysLeft1.Text = "残り日数";
            this.colDaysLeft1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // colDeadline2
            // 
            this.colDeadline2.Text = "締切";
            // 
            // colTarget2
            // 
            this.colTarget2.Text = "目標";
            this.colTarget2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // colDaysLeft2
            // 
            this.colDaysLeft2.Text = "残り日数";
            this.colDaysLeft2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // colDeadline3
            // 
            this.colDeadline3.Text = "締切";
            // 
            // colTarget3
            // 
            this.colTarget3.Text = "目標";
            this.colTarget3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // colDaysLeft3
            // 
            this.colDaysLeft3.Text = "残り日数";
            this.colDaysLeft3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stripDataRegist,
            this.stripDataEdit,
            this.stripDataView,
            this.stripDataCount});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(149, 92);
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // stripDataRegist
            // 
            this.stripDataRegist.Name = "stripDataRegist";
            this.stripDataRegist.Size = new System.Drawing.Size(148, 22);
            this.stripDataRegist.Text = "登録(&R)";
            this.stripDataRegist.Click += new System.EventHandler(this.stripDataRegist_Click);
            // 
            // stripDataEdit
            // 
            this.stripDataEdit.Name = "stripDataEdit";
            this.stripDataEdit.Size = new System.Drawing.Size(148, 22);
            this.stripDataEdit.Text = "編集(&E)";
            this.stripDataEdit.Click += new System.EventHandler(this.stripDataEdit_Click);
            // 
            // stripDataView
            // 
            this.stripDataView.Name = "stripDataView";
            this.stripDataView.Size = new System.Drawing.Size(148, 22);
            this.stripDataView.Text = "表示(&V)";
            this.stripDataView.Click += new System.EventHandler(this.stripDataView_Click);
            // 
            // stripDataCount
            // 
            this.stripDataCount.Name = "stripDataCount";
            this.stripDataCount.Size = new System.Drawing.Size(148, 22);
            this.stripDataCount.Text = "文字数設定(&S)";
            this.stripDataCount.Click += new System.EventHandler(this.stripDataCount_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 441);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmMain";
            this.Text = "Story Deadline - 締切管理 -";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panel.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem menuFileSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem menuFileExit;
        private System.Windows.Forms.ToolStripMenuItem menuData;
        private System.Windows.Forms.ToolStripMenuItem menuDataRegist;
        private System.Windows.Forms.ToolStripMenuItem menuDataEdit;
        private System.Windows.Forms.ToolStripMenuItem menuDataView;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem menuDataRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem menuDataGetRss;
        private System.Windows.Forms.ToolStripMenuItem menuView;
        private System.Windows.Forms.ToolStripMenuItem menuViewAll;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem menuViewRefresh;
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private System.Windows.Forms.ToolStripMenuItem menuHelpSupporter;
        private System.Windows.Forms.ToolStripMenuItem menuHelpVersion;
        private System.Windows.Forms.ToolStripMenuItem menuHelpDeveloper;
        private System.Windows.Forms.ToolStripMenuItem menuHelpContact;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem menuHelpAbout;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colStory;
        private System.Windows.Forms.ColumnHeader colProgress;
        private System.Windows.Forms.ColumnHeader colOutline;
        private System.Windows.Forms.ColumnHeader colCategory;
        private System.Windows.Forms.ColumnHeader colCount;
        private System.Windows.Forms.ColumnHeader colGoal;
        private System.Windows.Forms.ColumnHeader colDeadline1;
        private System.Windows.Forms.ColumnHeader colTarget1;
        private System.Windows.Forms.ColumnHeader colDaysLeft1;
        private System.Windows.Forms.ColumnHeader colDeadline2;
        private System.Windows.Forms.ColumnHeader colTarget2;
        private System.Windows.Forms.ColumnHeader colDaysLeft2;
        private System.Windows.Forms.ColumnHeader colDeadline3;
        private System.Windows.Forms.ColumnHeader colTarget3;
        private System.Windows.Forms.ColumnHeader colDaysLeft3;
        private System.Windows.Forms.ToolStripMenuItem menuDataCount;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem stripDataRegist;
        private System.Windows.Forms.ToolStripMenuItem stripDataEdit;
        private System.Windows.Forms.ToolStripMenuItem stripDataView;
        private System.Windows.Forms.ToolStripMenuItem stripDataCount;
        private System.Windows.Forms.ToolStripStatusLabel statusNovelCount;
        private System.Windows.Forms.ToolStripStatusLabel statusGoalCount;
        private System.Windows.Forms.ToolStripStatusLabel statusAverageCount;
    }
}
