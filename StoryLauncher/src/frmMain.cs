/*
 * Runs the launcher's main window. It loads the stored story entries, scans a folder tree for .sep
 * files, publishes those files as a Windows taskbar jump list and, when auto-registration is on,
 * appends new ones to the stored entries. The array _dd is the shared state: Load fills it from
 * CLilac.dbSelect, addFileList and the register and edit handlers grow or replace it, RefreshEx
 * draws it into the list view, and FormClosing writes it back through CLilac.dbSave. Each list
 * row's Tag holds its CLauncherData, so the selection, edit and double-click handlers work on that
 * entry directly. Window geometry and column widths are restored from settings on load and saved
 * on close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Forms;

namespace StoryLauncher
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// データ保管
        /// </summary>
        private CLauncherData[] _dd;

        /// <summary>
        /// 夜12時過ぎるとカウントアップする
        /// </summary>
        private DateTime dt;

        /// <summary>
        /// 初期設定
        /// </summary>
        public frmMain()
        {
            // ウインドウを初期化する
            InitializeComponent();

            // 初期化
            dt = DateTime.Now;

            // When viewSetting is false, the option dialog opens modally from the constructor, so
            // it is answered before Load runs and before the main window appears.
            if (!StoryLauncher.Properties.Settings.Default.viewSetting)
            {
                frmOption f = new frmOption();
                f.ShowDialog();
            }
        }

        /// <summary>
        /// 拡張子付きのファイル名から拡張子を抜いて返す。
        /// </summary>
        /// <param name="strFileName">ファイル名</param>
        /// <returns>ファイル名/エラー時は空文字を返す</returns>
        private static string getFileNameWithoutExtension(string strFileName)
        {
            // Path.GetFileNameWithoutExtension can throw on a malformed path, and the catch turns
            // that into an empty title instead of an exception; "C:\work\novel.sep" gives "novel".
            try
            {
                return Path.GetFileNameWithoutExtension(strFileName);
            }
            catch
            {
                return "";
            }

        }

        /// <summary>
        /// ジャンプタスクバー作成
        /// </summary>
        /// <param name="bShowRecentCategory">最近表示するか</param>
        /// <param name="bShowFrequentCategory">最近使った リストが表示されているかどうか</param>
        /// <param name="mJumpItems">ジャンプアイテム配列</param>
        public static void setJumpList(bool bShowRecentCategory, bool bShowFrequentCategory, CJumpItem[] mJumpItems)
        {

            // The list is built fresh on each call and committed with Apply at the end, so the
            // taskbar gets exactly the items passed in this call.
            System.Windows.Shell.JumpList jumpList1 = new System.Windows.Shell.JumpList();

            foreach (CJumpItem item in mJumpItems)
            {
                System.Windows.Shell.JumpTask jumpTask1 = new System.Windows.Shell.JumpTask();

                jumpTask1.Title = item.Title;
                // An empty string means "not set": each optional property is assigned only when
                // the item carries a value, and otherwise keeps the JumpTask default.
                if (item.CustomCategory != "")
                {
                    jumpTask1.CustomCategory = item.CustomCategory;
                }
                if (item.ApplicationPath != "")
                {
                    jumpTask1.ApplicationPath = item.ApplicationPath;
                }
                if (item.Arguments != "")
                {
                    jumpTask1.Arguments = item.Arguments;
                }
                if (item.Description != "")
                {
                    jumpTask1.Description = item.Description;
                }
                // The icon index only has meaning together with a path, so both are set together
                // or neither is.
                if (item.IconResourcePath != "")
                {
                    jumpTask1.IconResourcePath = item.IconResourcePath;
                    jumpTask1.IconResourceIndex = item.IconResourceIndex;
                }
                if (item.WorkingDirectory != "")
                {
                    jumpTask1.WorkingDirectory = item.WorkingDirectory;
                }
                jumpList1.JumpItems.Add(jumpTask1);
            }

            // addFileList passes false for both, so the taskbar shows only these tasks and not the
            // shell's recent or frequent categories.
            jumpList1.ShowRecentCategory = bShowRecentCategory;
            jumpList1.ShowFrequentCategory = bShowFrequentCategory;

            jumpList1.Apply();
        }

        /// <summary>
        /// フォルダとサブフォルダからstoryファイルを集める。読めないフォルダは飛ばす。
        /// </summary>
        /// <param name="dir">フォルダ</param>
        /// <returns>見つかったファイル</returns>
        private static List<FileInfo> getStoryFiles(DirectoryInfo dir)
        {
            // Recurses depth-first: this folder's files come first, then each subfolder's results
            // are appended in the order GetDirectories returns them.
            List<FileInfo> files = new List<FileInfo>();
            // An exception here ends this folder's scan but keeps whatever was already added. A
            // failure deeper down is caught inside that recursive call, so the parent still goes
            // on with its remaining subfolders. For example, if GetFiles succeeds but
            // GetDirectories throws, this folder's .sep files are kept and none of its subfolders
            // is visited.
            try
            {
                files.AddRange(dir.GetFiles("*.sep"));
                foreach (DirectoryInfo sub in dir.GetDirectories())
                {
                    files.AddRange(getStoryFiles(sub));
                }
            }
            catch
            {
                // 読めないフォルダは飛ばして、残りのフォルダを探す
            }
            return files;
        }

        /// <summary>
        /// フォルダからstoryファイルを見つけてジャンプアイテムのリストを作成する
        /// </summary>
        /// <param name="jumpItems">配列で返す</param>
        /// <returns>CJumpItem[]型配列</returns>
        private CJumpItem[] addJumpItems(CJumpItem[] jumpItems)
        {
            string folderName = "";

            // An empty defaultFolder setting falls back to the user's Personal (Documents) folder.
            folderName = StoryLauncher.Properties.Settings.Default.defaultFolder;

            if (folderName == "")
            {
                folderName = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            // GetFolderPath can itself return an empty string; then no scan happens and the input
            // array is returned unchanged, which is null when called from addFileList.
            if (folderName != "")
            {
                // Any exception here is swallowed, for example one caused by an invalid folder
                // path in the setting. Items appended before the failure are still returned,
                // because jumpItems was resized in place.
                try
                {
                    DirectoryInfo dir = new DirectoryInfo(folderName);
                    int n;

                    // A subfolder that cannot be read is skipped by getStoryFiles, and the scan
                    // goes on with the other folders.
                    foreach (var f in getStoryFiles(dir))
                    {
                        // Paths containing "backup" anywhere in the full path are skipped. The
                        // test is case-sensitive, which is why "loadBackup" needs its own check.
                        if (f.FullName.IndexOf("backup") == -1 && f.FullName.IndexOf("loadBackup") == -1)
                        {
                            CJumpItem jumpItem = new CJumpItem();

                            // The full path goes into Arguments; addFileList later uses it as the
                            // duplicate key and as storyFileName.
                            jumpItem.Arguments = f.FullName;
                            jumpItem.Title = getFileNameWithoutExtension(f.FullName);
                            jumpItem.Description = f.LastWriteTime.ToString("yyyy/MM/dd HH:mm") + " 保存";
                            // Icon index 0 of this executable's own file gives every entry the
                            // launcher's first icon resource.
                            jumpItem.IconResourcePath = Assembly.GetExecutingAssembly().Location;
                            jumpItem.IconResourceIndex = 0;
                            // Array.Resize on a null reference creates a new array, so the first
                            // match gives length 1. Each later match grows the array by one; for
                            // example, length 3 becomes 4, with the new item at index 3.
                            if (jumpItems == null)
                            {
                                n = 0;
                            }
                            else
                            {
                                n = jumpItems.Length;
                            }

                            Array.Resize(ref jumpItems, n + 1);
                            jumpItems[n] = jumpItem;
                        }
                    }
                }
                catch
                {

                }
            }

            return jumpItems;
        }

        /// <summary>
        /// ジャンプリスト取得して既存のデータ構造にする
        /// </summary>
        private bool addFileList()
        {
            // bRefresh becomes true as soon as at least one new entry is appended to _dd.
            bool bRefresh = false;
            CJumpItem[] jumpItems = null;

            jumpItems = addJumpItems(jumpItems);
            // When the scan finds nothing, setJumpList is not called and the taskbar list is not
            // touched.
            if (jumpItems != null)
            {
                // タスクバーのジャンプ対応
                frmMain.setJumpList(false, false, jumpItems);
            }

            // 登録
            if (StoryLauncher.Properties.Settings.Default.autoRegist && jumpItems != null)
            {

                // A scanned file counts as new only when no stored entry has exactly the same
                // storyFileName string. String == is ordinal and case-sensitive, so the same path
                // with different letter case counts as a different entry.
                foreach (CJumpItem jumpItem in jumpItems)
                {
                    bool bFlag = true;

                    // 重複しているか
                    foreach (CLauncherData item in _dd)
                    {
                        if (jumpItem.Arguments == item.storyFileName)
                        {
                            bFlag = false;
                            break;
                        }
                    }

                    if (bFlag)
                    {
                        // 取得データ
                        CLauncherData dataLauncher = new CLauncherData();

                        dataLauncher.storyFileName = jumpItem.Arguments;
                        dataLauncher.name = jumpItem.Title;

                        // 配列挿入
                        int n = _dd.Length;
                        // A single entry with bData false is treated as an empty placeholder: n
                        // drops to 0, the resize keeps length 1, and the new entry overwrites it.
                        // Otherwise, with 3 entries for example, the array grows to 4 and the
                        // entry lands in slot 3.
                        if (n == 1 && _dd[0].bData == false) n = 0;

                        Array.Resize<CLauncherData>(ref _dd, n + 1);
                        // index records the array slot, and RefreshEx shows it in the ID column.
                        dataLauncher.index = n;

                        dataLauncher.bData = true;
                        _dd[n] = dataLauncher;

                        bRefresh = true;
                    }

                }

            }

            return bRefresh;
        }


        /// <summary>
        /// リスト描画
        /// </summary>
        private void RefreshEx()
        {
            // リスト初期化
            listView.Items.Clear();

            // リスト描画
            foreach (CLauncherData item in _dd)
            {
                // Only real entries (bData true) that are not marked deleted (isDelete 0) are
                // drawn; placeholder and deleted entries stay in _dd.
                if (item.bData)
                {
                    if (item.isDelete == 0)
                    {
                        ListViewItem listItem = new ListViewItem();

                        // データを保持
                        listItem.Tag = item;

                        // ID
                        listItem.Text = item.index.ToString();

                        System.Drawing.Color colorText = Color.Black;
                        System.Drawing.Color colorDay = Color.White;

                        string strEdit;
                        string strCount;

                        // A missing file gets dashes and gray text instead of a date and an age.
                        if (File.Exists(item.storyFileName))
                        {
                            DateTime lastDate = File.GetLastWriteTime(item.storyFileName);
                            strEdit = lastDate.ToString("yyyy/MM/dd HH:mm:ss");

                            // Days is the whole-day part of the elapsed time, so 3 days 23 hours
                            // shows "3"; "#,0" adds group separators, so 1234 shows as "1,234".
                            strCount = (System.DateTime.Now - lastDate).Days.ToString("#,0");
                            // The status bar shows this cached time when a row is selected, so it
                            // is updated on every redraw; for a missing file it keeps its previous
                            // value.
                            item.storyWriterDate = lastDate;

                            // The tests run from the oldest threshold down, and the first match
                            // wins. A file 50 days old fails 160 and 80, passes 40 and is drawn
                            // dark red; a file 3 days old passes none of the tests and stays
                            // black.
                            if (lastDate.AddDays(160) < System.DateTime.Now)
                            {
                                // ５ヶ月
                                colorText = Color.Red;
                            }
                            else if (lastDate.AddDays(80) < System.DateTime.Now)
                            {
                                // 2ヶ月半
                                colorText = Color.Orange;
                            }
                            else if (lastDate.AddDays(40) < System.DateTime.Now)
                            {
                                // 40日
                                colorText = Color.DarkRed;
                            }
                            else if (lastDate.AddDays(20) < System.DateTime.Now)
                            {
                                // 20日
                                colorText = Color.DarkGreen;
                            }
                            else if (lastDate.AddDays(10) < System.DateTime.Now)
                            {
                                // 10日
                                colorText = Color.Green;
                            }
                            else if (lastDate.AddDays(5) < System.DateTime.Now)
                            {
                                // ５日
                                colorText = Color.Blue;
                            }
                            else
                            {
                                // 最近更新
                                colorText = Color.Black;
                            }
                        }
                        else
                        {
                            // ファイルが検出できないので文字色を灰色に変更
                            strCount = "---";
                            strEdit = "----/--/--";

                            colorText = Color.DarkGray;
                        }

                        // The sub-items follow the column order ID, days, title, last update, with
                        // White as the sub-item background.
                        listItem.SubItems.Add(strCount, colorText, colorDay, listView.Font);
                        listItem.SubItems.Add(item.name, colorText, colorDay, listView.Font);
                        listItem.SubItems.Add(strEdit, colorText, colorDay, listView.Font);

                        // 文字色の変更
                        listItem.ForeColor = colorText;

                        // 物語の名前をマウスを重ねた場合に文字で表示させる
                        listItem.ToolTipText = item.name;

                        listView.Items.Add(listItem);
                    }
                }
            }
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void frmInit()
        {
            // 設定値を復元する
            this.Size = StoryLauncher.Properties.Settings.Default.frmMainSize;
            this.Location = StoryLauncher.Properties.Settings.Default.frmMainPoint;
            this.colName.Width = StoryLauncher.Properties.Settings.Default.colName;
            this.colNo.Width = StoryLauncher.Properties.Settings.Default.colNo;
            this.colLastDate.Width = StoryLauncher.Properties.Settings.Default.colLastDate;

            try
            {
                this.colCountDate.Width = StoryLauncher.Properties.Settings.Default.colCountDate;
            }
            catch
            {
                // 設定値が無い場合は既定の幅を入力
                this.colCountDate.Width = 50;
            }

            // 実行時に起動引数があるなら実行する。
            string[] sa = Environment.GetCommandLineArgs();
            // GetCommandLineArgs includes the executable path. Any argument whose text contains
            // the executable name (plain or vshost) is skipped, and every other argument goes to
            // CCodePack.shell, the same call the double-click uses to open a story file.
            foreach (string str in sa)
            {
                if (str.IndexOf("StoryLauncher.exe") >= 0 || str.IndexOf("StoryLauncher.vshost.exe") >= 0)
                {
                    continue;
                }
                else
                {
                    CodePack.CCodePack.shell(str);
                }
            }
        }

        /// <summary>
        /// 日付変更判定周りの初期化
        /// </summary>
        private void frmAutoTimer()
        {

            // チックするかどうか
            bool bTic;

            try
            {
                bTic = StoryLauncher.Properties.Settings.Default.autoRefresh;
            }
            catch
            {
                // チック実行フラグが無い場合はfalse にする
                bTic = false;
            }

            // Enabled is set in both directions, so calling this again after the options dialog
            // can stop a running timer as well as start one.
            if (bTic)
            {
                timer.Enabled = true;
            }
            else
            {
                timer.Enabled = false;
            }
        }

        /// <summary>
        /// LOAD時
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // 初期化
            this.frmInit();

            // initialize
            CLilac db = new CLilac();
            // _dd must be loaded before addFileList, which searches and extends it, and before
            // RefreshEx, which draws it.
            _dd = db.dbSelect();

            this.addFileList();

            // リストを描画する
            this.RefreshEx();

            // 再起動のタイマー設定
            this.frmAutoTimer();

        }

        /// <summary>
        /// 終了時の処理
        /// </summary>
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 最小化中は、元に戻した時の位置と大きさを保存する
            Rectangle bounds = this.WindowState == FormWindowState.Minimized ? this.RestoreBounds : this.Bounds;
            // This runs in FormClosed, which happens only if FormClosing did not cancel, so
            // geometry is stored only when the window really closes.
            StoryLauncher.Properties.Settings.Default.frmMainSize = bounds.Size;
            StoryLauncher.Properties.Settings.Default.frmMainPoint = bounds.Location;
            StoryLauncher.Properties.Settings.Default.colName = this.colName.Width;
            StoryLauncher.Properties.Settings.Default.colNo = this.colNo.Width;
            StoryLauncher.Properties.Settings.Default.colLastDate = this.colLastDate.Width;
            StoryLauncher.Properties.Settings.Default.colCountDate = this.colCountDate.Width;
            // Save persists these values for the next start, when frmInit reads them back.
            StoryLauncher.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// 設定画面
        /// </summary>
        private void menuSetting_Click(object sender, EventArgs e)
        {
            // 設定画面を開く
            frmOption f = new frmOption();
            // ShowDialog blocks until the options form closes; frmAutoTimer then rereads
            // autoRefresh so a changed setting applies immediately.
            f.ShowDialog();
            this.frmAutoTimer();
        }

        /// <summary>
        /// 終了時の処理
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {

            // FormClosing runs before FormClosed; the whole _dd array, including placeholder and
            // deleted entries, is passed to dbSave.
            try
            {
                // DB保管
                CLilac db = new CLilac();
                db.dbSave(_dd);
            }
            catch
            {
                // DB保存失敗
                if (System.Windows.Forms.MessageBox.Show(
                    "ファイルの保存に失敗しました。保存フォルダを見直してください。" +
                    Environment.NewLine + "終了を続行しますか？",
                    "Story Launcher", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                {
                    // 保存先の設定をクリアする。
                    StoryLauncher.Properties.Settings.Default.xmlFileName = "";
                    // Yes clears xmlFileName, saves the settings and lets the close go on. No, the
                    // default button, sets Cancel so the window stays open and the user can change
                    // the folder and close again.
                    StoryLauncher.Properties.Settings.Default.Save();
                }
                else
                {
                    // 終了を中止
                    e.Cancel = true;
                }
            }

        }

        /// <summary>
        /// ステータスバー表示用の処理
        /// </summary>
        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // RefreshEx stored the row's CLauncherData in Tag; with MultiSelect off, index 0 is
            // the only selected row.
            if (listView.SelectedItems != null)
            {
                if (listView.SelectedItems.Count == 0)
                {
                    statusFileName.Text = "";
                    statusLastdate.Text = "";
                }
                else
                {
                    CLauncherData dd;
                    dd = (CLauncherData)listView.SelectedItems[0].Tag;

                    statusFileName.Text = dd.storyFileName;
                    // storyWriterDate is the value cached by the most recent RefreshEx.
                    statusLastdate.Text = dd.storyWriterDate.ToString("yyyy/MM/dd HH:mm:ss");
                }
            }
            else
            {
                statusFileName.Text = "";
                statusLastdate.Text = "";
            }
        }

        /// <summary>
        /// リストの起動
        /// </summary>
        private void listView_DoubleClick(object sender, EventArgs e)
        {
            ListView.SelectedListViewItemCollection items = listView.SelectedItems;

            if (items == null)
            {
                // なにもしない
            }
            else if (items.Count == 0)
            {
                // なにもしない
            }
            else
            {
                // 起動処理
                CLauncherData dd = (CLauncherData)items[0].Tag;
                // The stored path goes to CCodePack.shell; gray rows for missing files are passed
                // on the same way.
                CodePack.CCodePack.shell(dd.storyFileName);
            }

        }

        /// <summary>
        /// 終了
        /// </summary>
        private void menuExit_Click(object sender, EventArgs e)
        {
            // Close goes through FormClosing and FormClosed, so the data save and the settings
            // save run just as they do for the window's close box.
            this.Close();
        }

        /// <summary>
        /// 応援する
        /// </summary>
        private void menuSupporter_Click(object sender, EventArgs e)
        {
            // Each help menu entry passes a fixed web address to CCodePack.shell.
            CodePack.CCodePack.shell(@"https://developer.example/soft/StoryEditor/StoryDonation.php");
        }

        /// <summary>
        /// 最新バージョンの表示
        /// </summary>
        private void menuNewApplication_Click(object sender, EventArgs e)
        {
            CodePack.CCodePack.shell(@"https://developer.example/soft/StoryEditor/");
        }

        /// <summary>
        /// 開発者
        /// </summary>
        private void menuDeveloper_Click(object sender, EventArgs e)
        {
            CodePack.CCodePack.shell(@"https://developer.example/blog/");
        }

        /// <summary>
        /// コンタクト
        /// </summary>
        private void menuContact_Click(object sender, EventArgs e)
        {
            CodePack.CCodePack.shell(@"https://developer.example/soft/help/StoryEditor/support/");
        }

        /// <summary>
        /// バージョン情報
        /// </summary>
        private void menuAbout_Click(object sender, EventArgs e)
        {
            frmAbout f = new frmAbout();
            f.ShowDialog();
        }

        /// <summary>
        /// 登録
        /// </summary>
        private void menuRegist_Click(object sender, EventArgs e)
        {
            // 初期化
            if (StoryLauncher.Properties.Settings.Default.frmRegistPoint.X == 0)
            {
                // A stored point of (0,0) is taken as never set. Only when both X and Y are 0 is
                // it seeded with this window's location and saved, before frmRegist is created.
                if (StoryLauncher.Properties.Settings.Default.frmRegistPoint.Y == 0)
                {
                    StoryLauncher.Properties.Settings.Default.frmRegistPoint = this.Location;
                    StoryLauncher.Properties.Settings.Default.Save();
                }
            }

            // 登録処理
            frmRegist f = new frmRegist();
            // Only OK changes anything; cancelling leaves _dd and the list as they were.
            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // 結果を得る
                CLauncherData dataLauncher = f.getResult();

                // データベース
                CLilac db = new CLilac(this._dd);
                // CLilac is built over the current _dd, and the array that dbUpdate returns
                // replaces _dd before the redraw.
                this._dd = db.dbUpdate(dataLauncher);

                // リスト描画
                this.RefreshEx();
            }
        }

        /// <summary>
        /// 編集
        /// </summary>
        private void menuEdit_Click(object sender, EventArgs e)
        {
            // 初期化
            if (StoryLauncher.Properties.Settings.Default.frmRegistPoint.X == 0)
            {
                // This is the same (0,0) seeding of frmRegistPoint as in menuRegist_Click.
                if (StoryLauncher.Properties.Settings.Default.frmRegistPoint.Y == 0)
                {
                    StoryLauncher.Properties.Settings.Default.frmRegistPoint = this.Location;
                    StoryLauncher.Properties.Settings.Default.Save();
                }
            }


            if (listView.SelectedItems != null)
            {
                // With nothing selected, the menu does nothing.
                if (listView.SelectedItems.Count != 0)
                {

                    // 編集画面
                    CLauncherData dd = (CLauncherData)listView.SelectedItems[0].Tag;

                    // The selected entry is passed to frmRegist so the dialog starts from it, and
                    // the result goes through the same dbUpdate path as a new registration.
                    frmRegist f = new frmRegist(dd);

                    if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // 結果を得る
                        CLauncherData dataLauncher = f.getResult();

                        // データベース
                        CLilac db = new CLilac(this._dd);
                        this._dd = db.dbUpdate(dataLauncher);

                        // リスト描画
                        this.RefreshEx();
                    }

                }
            }
        }

        /// <summary>
        /// 表示設定の再描画
        /// </summary>
        private void viewRefresh_Click(object sender, EventArgs e)
        {
            // リストを描画する
            this.RefreshEx();
        }

        /// <summary>
        /// 状態変更判定処理
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // 日付変更判定
            if (this.dt.Day != DateTime.Now.Day)
            {
                // リストを再描画する
                this.RefreshEx();
                // Resetting dt after the redraw makes the next redraw wait for the following date
                // change. With the designer's 1000 ms interval the check runs every second, so a
                // dt on the 14th and a tick just after midnight on the 15th trigger exactly one
                // redraw, which recomputes day counts and colours.
                this.dt = DateTime.Now;
            }
        }
    }
}
