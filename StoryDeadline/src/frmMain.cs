/*
 * Shows the deadline records held by mApp as rows of a list view. For each row it works out
 * progress, what is left to write, and a per-day writing target against three deadlines, and the
 * status bar sums these up. The menus, the context menu and a double-click on a row open register,
 * edit, count and view dialogs. The frmRegist and frmCount dialogs return a changed record through
 * their Tag, and the form puts it back into the shared _dd array through mApp. After each change
 * the list is redrawn and the data saved. Startup runs in this order: Load calls frmInit, then
 * dataLoad, then RefreshEx, and Shown opens any story file named at launch. FormClosing saves the
 * data and the layout, and a one-minute timer redraws the list when the calendar date changes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Xml.Linq;
using StoryDeadline.Properties;
using CodePack;
using System.Xml;
using System.Deployment.Application;

namespace StoryDeadline
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// A story file path taken from the command line or from ClickOnce activation data in
        /// frmInit; frmMain_Shown compares its file name against the linked files of the records.
        /// </summary>
        private string _targetStoryFile = "";
        /// <summary>
        /// Set together with _targetStoryFile when a launch argument was found; frmMain_Shown only
        /// searches the records when it is true.
        /// </summary>
        private bool _targetOpen = false;

        private CLilac mApp = new CLilac ();
        /// <summary>
        /// The record array shared by every command; dbInsert and dbUpdate return a whole new array
        /// that replaces this field, and that array is what gets saved.
        /// </summary>
        private CDeadlineData[] _dd;
        /// <summary>
        /// When true, RefreshEx also lists records whose isDelete is not 0; it starts from the
        /// frmMain_isDelete setting and is written back to that setting on close.
        /// </summary>
        private bool _bAllView = false;
        /// <summary>
        /// The date the list was last drawn for; timer_Tick compares only its Date part with the
        /// current date.
        /// </summary>
        private DateTime _dt;

        public frmMain()
        {
            InitializeComponent();
            // Seeding with the start time means the first redraw from the timer comes only after
            // the date changes.
            _dt = DateTime.Now;
        }

        //
        // データ読込み関数
        //
        private void dataLoad()
        {
            // Must run before RefreshEx, frmMain_Shown or any command, since they all iterate _dd.
            _dd = mApp.dbSelect();
        }

        //
        // リスト表示
        //
        private void RefreshEx()
        {
            // Running totals for the status bar: nn adds up the current character counts, nt the
            // required counts, and nc the daily targets of the deadline picked by the
            // frmMain_listView_DeadlineCheck setting.
            int nn;
            int nt;
            int nc;

            // The list is rebuilt from scratch on each call, so all colours and figures are
            // recomputed from _dd and the current date.
            this.listView.Items.Clear();
            nn = 0;
            nt = 0;
            nc = 0;
            foreach( CDeadlineData dd in _dd )
            {
                bool bView = false;
                // Entries with bData false are never listed. Entries marked deleted (isDelete not
                // 0) are listed only in all-view mode.
                if ( dd.bData )
                {
                    if ( _bAllView )
                    {
                        bView = true;
                    }
                    else if ( dd.isDelete == 0 )
                    {
                        bView = true;
                    }
                }
                if ( bView )
                {
                    System.Windows.Forms.ListViewItem itemx = new ListViewItem();
                    // The record is stored in Tag so that the selection handlers can get it back
                    // from SelectedItems[0].Tag.
                    itemx.Tag = dd;
                    itemx.Text = dd.name;

                    // Link column: the default mark is kept unless the record is linked
                    // (isStoryFile 1) and its file exists. If the relationName setting is on, the
                    // file name without extension is shown in place of the mark.
                    string st = "×";
                    if ( dd.isStoryFile == 1 )
                    {
                        string sFile = dd.storyFileName;

                        if ( sFile.Length >= 1 )
                        {
                            if ( System.IO.File.Exists( sFile ) )
                            {
                                st = "○";
                                //連動作品のファイル名
                                if ( Settings.Default.relationName )
                                {
                                    st = System.IO.Path.GetFileNameWithoutExtension( sFile );
                                }
                            }
                        }
                    }
                    itemx.SubItems.Add(st);

                    // Progress is worked out in double and then cast to int, which drops the
                    // fraction. For example, 450 written of 1000 gives 45.0, shown as "45%".
                    int ng = (int) ( ( (double) (dd.lastCount) / (double) (dd.goalCount ) ) * 100 );
                    itemx.SubItems.Add( ng.ToString () + "%" );

                    itemx.SubItems.Add( dd.outline );
                    itemx.SubItems.Add( dd.category );
                    itemx.SubItems.Add( dd.lastCount.ToString("#,0"));
                    itemx.SubItems.Add( dd.goalCount.ToString("#,0") );
                    // Deleted rows add to the totals too, but only while they are listed in
                    // all-view mode.
                    nn += dd.lastCount;
                    nt += dd.goalCount;

                    //
                    //targetDays
                    //
                    Color cc = Color.Black;
                    // cc is not reset between the three deadline blocks below. A block that is not
                    // the selected deadline keeps the colour left by an earlier block. The last
                    // value also becomes the whole row's ForeColor.
                    Color bc = Color.White;

                    string sDay;
                    string sCount;
                    TimeSpan tD;
                    int iy;
                    int id;
                    // Today's date at midnight. The whole-day count of a difference comes from
                    // TimeSpan.Days, which truncates toward zero, so a deadline later today gives
                    // 0 and counts as the due day.
                    DateTime iToday = DateTime.Parse( DateTime.Now.ToString("yyyy/MM/dd") );
                    // The setting picks which deadline (0 first, 1 last, 2 third) sets the row
                    // colour and adds to the daily total nc. The other two deadlines only display
                    // their figures.
                    int deadlineIndex = Settings.Default.frmMain_listView_DeadlineCheck;

                    //
                    //FirstDeadlineDays
                    //
                    tD = dd.FirstDeadline - iToday;
                    // iy is the number of characters still to write. It is 0 or negative once the
                    // goal is met.
                    iy = dd.goalCount - dd.lastCount;
                    // On the due day the target is the whole remainder. It is red when the
                    // remainder is at least the InputCount setting and green otherwise, and it is
                    // added to nc in full.
                    if ( tD.Days == 0 )
                    {
                        sDay = "当日";

                        if ( deadlineIndex == 0 )
                        {
                            if ( iy >= Settings.Default.InputCount )
                            {
                                cc = Color.Red;
                            }
                            else
                            {
                                cc = Color.Green;
                            }
                            nc += iy;
                        }
                        sCount = ( dd.goalCount - dd.lastCount ).ToString( "#,0" );
                    }
                    else if ( tD.Days > 0 )
                    {
                        if ( iy <= 0 )
                        {
                            if ( deadlineIndex == 0 )
                            {
                                cc = Color.Blue;
                            }
                            id = 0;
                        }
                        else
                        {
                            // The remaining characters are spread over the days left with integer
                            // division. For example, 10,000 left over 3 days gives 3,333 a day. It
                            // is red if that is at least InputCount, otherwise blue.
                            id = iy / tD.Days;
                            if ( deadlineIndex == 0 )
                            {
                                if ( id >= Settings.Default.InputCount )
                                {
                                    cc = Color.Red;
                                }
                                else
                                {
                                    cc = Color.Blue;
                                }
                                nc += id;
                            }
                        }
                        sDay = tD.Days.ToString();
                        sCount = id.ToString( "#,0" );
                    }
                    else
                    {
                        //すでに締切超え
                        if ( deadlineIndex == 0 )
                        {
                            cc = Color.Red;
                        }
                        // Past deadline: the days column shows a placeholder, and the target
                        // column shows the total still unwritten, not a per-day figure.
                        sDay = "----";
                        sCount = iy.ToString( "#,0" );
                    }
                    // Each deadline adds three subitems, the date, the target and the days left,
                    // in the order of the colDeadline, colTarget and colDaysLeft column headers.
                    itemx.SubItems.Add( dd.FirstDeadline.ToString( "yyyy/MM/dd" ), cc, bc, this.listView.Font );
                    itemx.SubItems.Add( sCount, cc, bc, this.listView.Font );
                    itemx.SubItems.Add( sDay, cc, bc, this.listView.Font );

                    //
                    //LastDeadlineDays
                    //
                    tD = dd.LastDeadline - iToday;
                    // Same steps as the first deadline, but colour and nc follow deadlineIndex 1.
                    iy = dd.goalCount - dd.lastCount;
                    if ( tD.Days == 0 )
                    {
                        sDay = "当日";
                        if ( deadlineIndex == 1 )
                        {
                            if ( iy >= Settings.Default.InputCount )
                            {
                                cc = Color.Red;
                            }
                            else
                            {
                                cc = Color.Green;
                            }
                            nc += iy;
                        }
                        sCount = ( dd.goalCount - dd.lastCount ).ToString( "#,0" );
                    }
                    else if ( tD.Days > 0 )
                    {
                        if ( iy <= 0 )
                        {
                            if ( deadlineIndex == 1 )
                            {
                                cc = Color.Blue;
                            }
                            id = 0;
                        }
                        else
                        {
                            id = iy / tD.Days;
                            if ( deadlineIndex == 1 )
                            {
                                if ( id >= Settings.Default.InputCount )
                                {
                                    cc = Color.Red;
                                }
                                else
                                {
                                    cc = Color.Blue;
                                }
                                nc += id;
                            }
                        }
                        sDay = tD.Days.ToString();
                        sCount = id.ToString( "#,0" );
                    }
                    else
                    {
                        //すでに締切超え
                        if ( deadlineIndex == 1 )
                        {
                            cc = Color.Red;
                        }
                        sDay = "----";
                        sCount = iy.ToString( "#,0" );
                    }
                    itemx.SubItems.Add( dd.LastDeadline.ToString( "yyyy/MM/dd" ), cc, bc, this.listView.Font );
                    itemx.SubItems.Add( sCount, cc, bc, this.listView.Font );
                    itemx.SubItems.Add( sDay, cc, bc, this.listView.Font );

                    //
                    //HellDeadlineDays
                    //
                    tD = dd.HellDeadline - iToday;
                    // Same steps again for the third deadline, with colour and nc following
                    // deadlineIndex 2.
                    iy = dd.goalCount - dd.lastCount;
                    if ( tD.Days == 0 )
                    {
                        sDay = "当日";
                        if ( deadlineIndex == 2 )
                        {
                            if ( iy >= Settings.Default.InputCount )
                            {
                                cc = Color.Red;
                            }
                            else
                            {
                                cc = Color.Green;
                            }
                            nc += iy;
                        }
                        sCount = ( dd.goalCount - dd.lastCount ).ToString( "#,0" );
                    }
                    else if ( tD.Days > 0 )
                    {
                        if ( iy <= 0 )
                        {
                            if ( deadlineIndex == 2 )
                            {
                                cc = Color.Blue;
                            }
                            id = 0;
                        }
                        else
                        {
                            id = iy / tD.Days;
                            if ( deadlineIndex == 2 )
                            {
                                if ( id >= Settings.Default.InputCount )
                                {
                                    cc = Color.Red;
                                }
                                else
                                {
                                    cc = Color.Blue;
                                }
                                nc += id;
                            }
                        }
                        sDay = tD.Days.ToString();
                        sCount = id.ToString( "#,0" );
                    }
                    else
                    {
                        //すでに締切超え
                        if ( deadlineIndex == 2 )
                        {
                            cc = Color.Red;
                        }
                        sDay = "----";
                        sCount = iy.ToString( "#,0" );
                    }
                    itemx.SubItems.Add( dd.HellDeadline.ToString( "yyyy/MM/dd" ), cc, bc, this.listView.Font );
                    itemx.SubItems.Add( sCount, cc, bc, this.listView.Font );
                    itemx.SubItems.Add( sDay, cc, bc, this.listView.Font );
                    
                    // ForeColor is set after all subitems are added, using whatever cc holds after
                    // the third block.
                    itemx.ForeColor = cc;
                    this.listView.Items.Add(itemx);
                }
            }
            // The status bar shows only rows that passed the view filter, and the daily total
            // counts only the selected deadline of each row.
            statusNovelCount.Text = "合計文字数：" + nn.ToString("#,0");
            statusGoalCount.Text = "必要文字数：" + nt.ToString("#,0");
            statusAverageCount.Text = "目標文字数：" + nc.ToString("#,0") + " / 日 ";
        }

        //
        //固有section
        //description
        //
        private string getItemDescription( String[] items , int iPos )
        {
            // Returns the text after the first comma of line iPos, up to the next comma. For
            // example, "label,4000" gives "4000", and "label,a,b" gives "a".
            string stBuff = "";
            // The index is read outside the try, so a description with too few lines throws to the
            // caller instead of returning an empty string.
            string ssBuff = items[ iPos ];
            try
            {
                // A line with no comma makes categoryX[1] throw, and the catch turns that into an
                // empty result.
                String[] categoryX = ssBuff.Split(',');
                stBuff = categoryX[1];
            }
            catch
            {
                stBuff = "";
            }
            return stBuff;
        }
        //
        //Add Rss
        //
        private void dataAddRss()
        {
            // Three-way prompt: Yes reads the feed, Cancel opens the site in the shell and
            // returns, and No does nothing.
            DialogResult result = MessageBox.Show("『サンプルサイト』コンテストRSSの読み込みを行います" + System.Environment.NewLine +
                                                          "キャンセルで、サイトを開きます", "RSS一括読み込み",
                                                          MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

            if ( result == DialogResult.Cancel )
            {
                CCodePack.shell( "https://contest.example/contest/" );
                return;
            }

            if ( result == DialogResult.Yes )
            {
                // An empty RssUrl setting falls back to the built-in feed address.
                string rssUrl = Settings.Default.RssUrl;
                if ( rssUrl == "" )
                {
                    rssUrl = @"https://contest.example/api/contestRss.php";
                }

                CLilac cLilac = new CLilac();
                try
                {
                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    // DTDs in the feed are skipped, not processed, while it is read.
                    readerSettings.DtdProcessing = DtdProcessing.Ignore;
                    XElement xmlTree;
                    using ( XmlReader reader = XmlReader.Create( rssUrl , readerSettings ) )
                    {
                        xmlTree = XElement.Load( reader );
                    }
                    // Standard RSS 2.0 layout: the items sit under the root's channel element.
                    var nodes = xmlTree.Element("channel").Elements("item");

                    // New record ids carry on from the current array length and go up by one only
                    // for items that are actually inserted.
                    int did = _dd.Length;
                    foreach ( XElement node in nodes )
                    {
                        CDeadlineData dd = new CDeadlineData();
                        dd.did = did;
                        string ss = node.Element("guid").Value;
                        try
                        {
                            // The feed id is the third segment of the guid URL path. For example,
                            // the path "/contest/123" splits into "", "contest", "123", which
                            // gives 123. Any parse or index failure stores -1.
                            System.Uri uri = new System.Uri( ss );
                            String[] segments = uri.AbsolutePath.Split('/');
                            dd.guid = Int32.Parse( segments[2] );
                        }
                        catch
                        {
                            dd.guid = -1;
                        }
                        // Only items for which checkItem returns true are turned into records. All
                        // others are skipped without changing did.
                        if ( cLilac.checkItem( _dd , dd.guid ) == true )
                        {
                            dd.bData = false;
                            dd.isDelete = 0;
                            dd.isStoryFile = 0;
                            dd.storyFileName = "";
                            dd.startNode = "";
                            dd.nowCount = 0;
                            dd.startCount = 0;
                            
                            /* name */
                            dd.name = node.Element("title").Value;
                            dd.category = node.Element("category").Value;

                            /* description */
                            string ssBuff = node.Element("description").Value;
                            // The description is split on HTML line breaks, and the helper reads
                            // each numbered line as a label/value pair.
                            String[] items = ssBuff.Split(new string[] { "<br />" }, StringSplitOptions.None);

                            dd.siteUrl = getItemDescription( items , 1 );
                            dd.outline = getItemDescription( items , 2 );

                            //必要文字数 (pc / mobile)
                            try
                            {
                                // Required count: the larger of the two values when both are
                                // positive, otherwise the positive one, otherwise 1000. For
                                // example, 4000 and 8000 give 8000. A parse failure also gives
                                // 1000.
                                int sp = Int32.Parse( getItemDescription( items , 5 ) );
                                int pc = Int32.Parse( getItemDescription( items , 4 ) );
                                int iGoal = pc;

                                if ( sp > 0 && pc > 0 )
                                {
                                    if ( sp < pc )
                                    {
                                        iGoal = pc;
                                    }
                                    else
                                    {
                                        iGoal = sp;
                                    }
                                }
                                else if ( sp > 0 )
                                {
                                    iGoal = sp;
                                }
                                else if ( pc > 0 )
                                {
                                    iGoal = pc;
                                }
                                else
                                {
                                    iGoal = 1000;
                                }
                                dd.goalCount = iGoal;
                            }
                            catch
                            {
                                dd.goalCount = 1000;
                            }

                            try
                            {
                                //締切日付
                                string stWork = getItemDescription( items , 6 );
                                // Dashes become slashes before parsing. For example, "2000-01-31"
                                // becomes "2000/01/31", and that one date fills all three
                                // deadlines.
                                stWork = stWork.Replace('-' , '/');
                                dd.FirstDeadline = DateTime.Parse( stWork );
                                dd.LastDeadline = DateTime.Parse( stWork );
                                dd.HellDeadline = DateTime.Parse( stWork );
                            }
                            catch
                            {
                                // If parsing fails, all three deadlines are set to now, including
                                // the time of day, so the list counts them as due today.
                                dd.FirstDeadline = DateTime.Now;
                                dd.LastDeadline = DateTime.Now;
                                dd.HellDeadline = DateTime.Now;
                            }
                            // Each new item is inserted right away, so items added before a later
                            // exception stay in _dd.
                            _dd = cLilac.dbInsert(_dd, dd);
                            did++;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("RSS:" + rssUrl + System.Environment.NewLine + ex.Message, "Rss 読み込みエラー");
                }
                // Redraw and save run after the catch too, so a partly read feed is still shown
                // and saved.
                RefreshEx();
                cLilac.dbSave(_dd);
            }
        }

        //
        // 全体初期処理
        //
        private void frmInit()
        {
            // Size, position and column widths come back from the values saved by
            // frmMain_FormClosing, and both must keep the same setting names.
            this.Size = Settings.Default.frmMainSize;
            this.Location = Settings.Default.frmMainPoint;

            //listView
            this.colName.Width = Settings.Default.frmMain_listView_colName;
            this.colStory.Width = Settings.Default.frmMain_listView_colStory;
            this.colOutline.Width = Settings.Default.frmMain_listView_colOutline;
            this.colCategory.Width = Settings.Default.frmMain_listView_colCategory;
            this.colCount.Width = Settings.Default.frmMain_listView_colCount;
            this.colGoal.Width = Settings.Default.frmMain_listView_colGoal;
            this.colDeadline1.Width = Settings.Default.frmMain_listView_colDeadline1;
            this.colDeadline2.Width = Settings.Default.frmMain_listView_colDeadline2;
            this.colDeadline3.Width = Settings.Default.frmMain_listView_colDeadline3;
            this.colTarget1.Width = Settings.Default.frmMain_listView_colTarget1;
            this.colTarget2.Width = Settings.Default.frmMain_listView_colTarget2;
            this.colTarget3.Width = Settings.Default.frmMain_listView_colTarget3;
            this.colDaysLeft1.Width = Settings.Default.frmMain_listView_colDayeLeft1;
            this.colDaysLeft2.Width = Settings.Default.frmMain_listView_colDayeLeft2;
            this.colDaysLeft3.Width = Settings.Default.frmMain_listView_colDayeLeft3;
            this.colProgress.Width = Settings.Default.frmMain_listView_colProgress;

            //全表示設定
            menuViewAll.Checked = Settings.Default.frmMain_isDelete;

            //作品名/ファイル名
            if ( Settings.Default.relationName == true )
            {
                this.colStory.TextAlign = HorizontalAlignment.Left;
            }
            else
            {
                this.colStory.TextAlign = HorizontalAlignment.Center;
            }

            //argument check
            if ( !ApplicationDeployment.IsNetworkDeployed )
            {
                // Any argument whose text contains neither executable name becomes the target, so
                // with several such arguments the last one wins.
                foreach ( string arg in Environment.GetCommandLineArgs() )
                {
                    if ( arg.IndexOf( "StoryDeadline.exe" ) < 0 && arg.IndexOf( "StoryDeadline.vshost.exe" ) < 0 )
                    {
                        _targetStoryFile = arg;
                        _targetOpen = true;
                    }
                }
            }
            else
            {
                string      arguri;
                //安定しないが、未定義だとthrowする
                try
                {
                    // When there is no activation data this throws, and the catch turns it into an
                    // empty string.
                    arguri = AppDomain.CurrentDomain.SetupInformation.ActivationArguments.ActivationData[0];
                }
                catch
                {
                    arguri = "";
                }

                if ( arguri != "" )
                {
                    //ClickOnceでは、引数が特殊変換されるので、そのままの扱いにする
                    string s = Uri.UnescapeDataString( arguri );
                    if ( s.Substring( 0 , 4 ) == "file" )
                    {
                        //
                        //Menu system 
                        //
                        string ss = s.Substring( 8 );
                        ss = ss.Replace( "/" , @"\" );
                        _targetStoryFile = ss;
                        _targetOpen = true;
                    }
                    else
                    {
                        //
                        //ClickOnceでのアップデート情報
                        //
                        Uri uri = new Uri( s );
                    }
                }
            }
        }

        //
        //novel view
        //
        private void dataView( CDeadlineData dd )
        {
            // The view is modeless and gets the shared array and mApp, so this form does not
            // redraw or save after it.
            frmView view = new frmView( dd );
            view._dd = _dd;
            view.mLilac = mApp;
            view.Show();
        }

        //
        //Regist コマンド
        //
        private void dataRegist()
        {
            // The new record is passed to frmRegist, and on OK the record in the dialog's Tag is
            // the one that gets inserted.
            CDeadlineData dd = new CDeadlineData();
            frmRegist registControl = new frmRegist( dd );

            if ( registControl.ShowDialog() == System.Windows.Forms.DialogResult.OK )
            {
                dd = (CDeadlineData) registControl.Tag;
                // dbInsert returns the enlarged array, which must replace _dd before the redraw
                // and the save.
                _dd = mApp.dbInsert( _dd , dd );
                RefreshEx();
                mApp.dbSave( _dd );
            }
        }

        //
        //edit コマンド
        //
        private void dataEdit( CDeadlineData dd )
        {
            // The same dialog as registration, but the result goes through dbUpdate to replace an
            // existing entry.
            frmRegist registControl = new frmRegist( dd );

            if ( registControl.ShowDialog() == System.Windows.Forms.DialogResult.OK )
            {
                dd = (CDeadlineData) registControl.Tag;
                _dd = mApp.dbUpdate( _dd , dd );
                RefreshEx();
                mApp.dbSave( _dd );
            }
        }

        //
        //frmCount 文字数表示
        //
        private void dataCount( CDeadlineData dd )
        {
            // frmCount also gets the shared array and mApp. On OK its Tag holds the changed
            // record, which is merged back with dbUpdate.
            frmCount countControl = new frmCount( dd , true );
            countControl._dd = _dd;
            countControl.mLilac = mApp;
            if ( countControl.ShowDialog() == System.Windows.Forms.DialogResult.OK )
            {
                dd = (CDeadlineData) countControl.Tag;
                _dd = mApp.dbUpdate( _dd , dd );
                RefreshEx();
                mApp.dbSave( _dd );
            }
        }

        //
        //frmMain Load
        //
        private void frmMain_Load(object sender, System.EventArgs e)
        {
            // The flag must be read before RefreshEx runs, because the filter depends on it;
            // frmInit separately sets the menu check from the same setting.
            _bAllView = Settings.Default.frmMain_isDelete;

            //起動時の処理
            frmInit();

            //データ読込みと一覧表示
            dataLoad();
            // The list needs _dd loaded first, which is why this comes after dataLoad.
            this.RefreshEx();
        }

        //
        //frmMain FormClosing
        //
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            //作品の修正を行っていないかの保存
            mApp.dbSave( _dd );

            //listView
            Settings.Default.frmMain_listView_colName = colName.Width;
            // Each width is stored under the same setting that frmInit reads back. The days-left
            // settings keep their own spelling, which both sides must match.
            Settings.Default.frmMain_listView_colStory = colStory.Width;
            Settings.Default.frmMain_listView_colOutline = colOutline.Width;
            Settings.Default.frmMain_listView_colCategory = colCategory.Width;
            Settings.Default.frmMain_listView_colCount = colCount.Width;
            Settings.Default.frmMain_listView_colGoal = colGoal.Width;
            Settings.Default.frmMain_listView_colDeadline1 = colDeadline1.Width;
            Settings.Default.frmMain_listView_colDeadline2 = colDeadline2.Width;
            Settings.Default.frmMain_listView_colDeadline3 = colDeadline3.Width;
            Settings.Default.frmMain_listView_colTarget1 = colTarget1.Width;
            Settings.Default.frmMain_listView_colTarget2 = colTarget2.Width;
            Settings.Default.frmMain_listView_colTarget3 = colTarget3.Width;
            Settings.Default.frmMain_listView_colDayeLeft1 = colDaysLeft1.Width;
            Settings.Default.frmMain_listView_colDayeLeft2 = colDaysLeft2.Width;
            Settings.Default.frmMain_listView_colDayeLeft3 = colDaysLeft3.Width;
            Settings.Default.frmMain_listView_colProgress = colProgress.Width;
            Settings.Default.frmMain_isDelete = _bAllView;

            // 最小化中は、元に戻した時の位置と大きさを保存する
            Rectangle bounds = this.WindowState == FormWindowState.Minimized ? this.RestoreBounds : this.Bounds;
            // RestoreBounds is used while minimized, so the minimized position is never saved.
            Settings.Default.frmMainSize = bounds.Size;
            Settings.Default.frmMainPoint = bounds.Location;
            Settings.Default.Save();
        }

        //
        //double click.
        //
        private void listView_DoubleClick(object sender, EventArgs e)
        {
            // Double-click does nothing on empty space. Otherwise the record comes from the first
            // selected row, since the list allows only one selection.
            if ( listView.SelectedItems != null && listView.SelectedItems.Count != 0 )
            {
                CDeadlineData dd = (CDeadlineData) listView.SelectedItems[ 0 ].Tag;

                // Setting values: 0 opens the view, 1 opens the linked file, 2 opens the count
                // dialog, and 3 opens the edit dialog. Any other value does nothing.
                switch ( Settings.Default.frmMain_listView_DClick )
                {
                    //0本文閉覧,1ファイル実行,2文字数設定,3編集
                    case 0:
                        dataView( dd );
                        break;
                    case 1:
                    {
                        if ( dd.storyFileName != "" )
                        {
                            // Only the part before the first comma of storyFileName is taken as
                            // the path, and it is opened only if that file exists.
                            String[] linkX = dd.storyFileName.Split( ',' );
                            if ( System.IO.File.Exists( linkX[ 0 ] ) == true )
                            {
                                CCodePack.shell( linkX[ 0 ] );
                            }
                        }
                    }
                    break;
                    case 2: //count
                        dataCount( dd );
                        break;
                    case 3: //edit
                        dataEdit( dd );
                        break;
                }
            }
        }
        
        //
        //引数からファイル名が見つかったら、処理をする
        //
        private void frmMain_Shown(object sender, EventArgs e)
        {
            // Every active, linked record whose file name matches the target's opens its own view.
            // Only names are compared, not folders, so several records can match.
            if ( _targetOpen )
            {
                foreach ( CDeadlineData dd in _dd )
                {
                    if ( dd.storyFileName != "" )
                    {
                        if ( dd.isStoryFile == 1 )
                        {
                            if ( dd.isDelete == 0 && dd.bData == true )
                            {
                                if ( Path.GetFileName( dd.storyFileName ) == Path.GetFileName( _targetStoryFile ) )
                                {
                                    dataView( dd );
                                }
                            }
                        }
                    }
                }
            }
        }

        #region "イベント処理"
        #region "初期処理"
        private void menuFileSetting_Click(object sender, EventArgs e)
        {
            frmConfig configForm = new frmConfig();
            var ret = configForm.ShowDialog();
            if ( ret == System.Windows.Forms.DialogResult.OK )
            {
                // A confirmed settings dialog triggers a redraw, since link names, colours and the
                // chosen deadline all come from settings.
                RefreshEx();
            }
        }

        private void menuFileExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region "データメニュー"
        private void menuData_DropDownOpening(object sender, EventArgs e)
        {
            // Edit, view and count work on a selected row, so they are turned off when nothing is
            // selected; register always stays on.
            if ( listView.SelectedItems != null )
            {
                if ( listView.SelectedItems.Count == 0 )
                {
                    menuDataEdit.Enabled = false;
                    menuDataView.Enabled = false;
                    menuDataCount.Enabled = false;
                    return;
                }
                menuDataEdit.Enabled = true;
                menuDataView.Enabled = true;
                menuDataCount.Enabled = true;
                return;
            }
            menuDataEdit.Enabled = false;
            menuDataView.Enabled = false;
            menuDataCount.Enabled = false;
        }

        private void menuDataRegist_Click(object sender, EventArgs e)
        {
            dataRegist();
        }

        private void menuDataEdit_Click(object sender, EventArgs e)
        {
            if ( listView.SelectedItems != null && listView.SelectedItems.Count != 0 )
            {
                CDeadlineData dd = (CDeadlineData) listView.SelectedItems[ 0 ].Tag;
                dataEdit( dd );
            }
        }

        private void menuDataView_Click(object sender, EventArgs e)
        {
            if ( listView.SelectedItems != null && listView.SelectedItems.Count != 0 )
            {
                CDeadlineData dd = (CDeadlineData) listView.SelectedItems[ 0 ].Tag;
                dataView( dd );
            }
        }

        //全作品の文字数を再取得する
        private void menuDataRefresh_Click(object sender, EventArgs e)
        {
            // ddBuff threads the array through each wait dialog. The array each dialog returns is
            // passed to the next one, and the last is stored in _dd.
            CDeadlineData[] ddBuff = _dd;

            foreach ( CDeadlineData dd in _dd )
            {
                // Only linked, non-deleted records with a file name are recounted, one modal wait
                // dialog each.
                if ( dd.isStoryFile == 1 && dd.storyFileName != "" && dd.isDelete == 0 )
                {
                    frmWait formWait = new frmWait( dd , true );
                    formWait._dd = ddBuff;
                    formWait.mLilac = mApp;
                    formWait.ShowDialog();
                    ddBuff = formWait._dd;
                }
            }
            // This command does not save; the changes go to storage through dbSave in
            // frmMain_FormClosing.
            _dd = ddBuff;
            RefreshEx();
        }

        private void menuDataGetRss_Click(object sender, EventArgs e)
        {
            //--RSS取得--//
            dataAddRss();
        }
        #endregion

        #region "表示メニュー"
        private void menuViewAll_Click(object sender, EventArgs e)
        {
            // Toggles showing deleted records and redraws. The state is saved to settings on
            // close.
            if ( _bAllView == true )
            {
                menuViewAll.Checked = false;
                _bAllView = false;
            }
            else
            {
                menuViewAll.Checked = true;
                _bAllView = true;
            }
            RefreshEx();
        }

        private void menuViewRefresh_Click(object sender, EventArgs e)
        {
            RefreshEx();
        }

        private void menuDataCount_Click(object sender, EventArgs e)
        {
            if ( listView.SelectedItems != null && listView.SelectedItems.Count != 0 )
            {
                CDeadlineData dd = (CDeadlineData) listView.SelectedItems[ 0 ].Tag;
                dataCount( dd );
            }
        }
        #endregion

        #region "ポップアップメニュー"
        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same enabling rule as the Data menu, applied to the right-click menu of the list.
            if ( listView.SelectedItems != null )
            {
                if ( listView.SelectedItems.Count == 0 )
                {
                    stripDataEdit.Enabled = false;
                    stripDataView.Enabled = false;
                    stripDataCount.Enabled = false;
                    return;
                }
                stripDataEdit.Enabled = true;
                stripDataView.Enabled = true;
                stripDataCount.Enabled = true;
                return;
            }
            stripDataEdit.Enabled = false;
            stripDataView.Enabled = false;
            stripDataCount.Enabled = false;
        }

        private void stripDataRegist_Click(object sender, EventArgs e)
        {
            dataRegist();
        }

        private void stripDataEdit_Click(object sender, EventArgs e)
        {
            if ( listView.SelectedItems != null && listView.SelectedItems.Count != 0 )
            {
                CDeadlineData dd = (CDeadlineData) listView.SelectedItems[ 0 ].Tag;
                dataEdit( dd );
            }
        }

        private void stripDataView_Click(object sender, EventArgs e)
        {
            if ( listView.SelectedItems != null && listView.SelectedItems.Count != 0 )
            {
                CDeadlineData dd = (CDeadlineData) listView.SelectedItems[ 0 ].Tag;
                dataView( dd );
            }
        }

        private void stripDataCount_Click(object sender, EventArgs e)
        {
            if ( listView.SelectedItems != null && listView.SelectedItems.Count != 0 )
            {
                CDeadlineData dd = (CDeadlineData) listView.SelectedItems[ 0 ].Tag;
                dataCount( dd );
            }
        }
        #endregion

        #region "ヘルプメニュー"
        private void menuHelpSupporter_Click(object sender, EventArgs e)
        {
            CCodePack.shell( @"https://software.example/soft/StoryEditor/StoryDonation.php" );
        }

        private void menuHelpVersion_Click(object sender, EventArgs e)
        {
            CCodePack.shell( @"https://software.example/soft/StoryEditor/" );
        }

        private void menuHelpDeveloper_Click(object sender, EventArgs e)
        {
            CCodePack.shell( @"https://software.example/blog/" );
        }

        private void menuHelpContact_Click(object sender, EventArgs e)
        {
            CCodePack.shell( @"https://software.example/soft/help/StoryEditor/support/" );
        }

        private void menuHelpAbout_Click(object sender, EventArgs e)
        {
            frmAbout formAbout = new frmAbout();
            formAbout.ShowDialog();
        }
        #endregion
        #endregion
        #endregion

        private void timer_Tick(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
            // The timer fires once a minute, but the list is redrawn only once per new calendar
            // day, so days-left values and colours move forward after midnight.
            if ( dt.Date > _dt.Date )
            {
                _dt = dt;
                RefreshEx();
            }
        }
    }
}
