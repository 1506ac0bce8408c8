/*
 * Defines plain property bags with no behaviour: CLauncherData describes one registered story, and
 * CJumpItem describes one jump list entry whose properties match those of JumpTask and its base
 * JumpItem one for one.
 */
using System;

namespace StoryLauncher
{
    /// <summary>
    /// 登録した物語のデータ
    /// </summary>
    public class CLauncherData
    {
        /// <summary>ID（配列の位置）</summary>
        public int index { get; set; }
        /// <summary>タイトル</summary>
        public string name { get; set; } = "";
        /// <summary>物語ファイル</summary>
        public string storyFileName { get; set; } = "";
        /// <summary>false は、データが無い時の空の要素</summary>
        public bool bData { get; set; }
        /// <summary>0 以外は削除済み（一覧に出さないが残す）</summary>
        public int isDelete { get; set; }
        /// <summary>物語ファイルの最終保存日時</summary>
        public DateTime storyWriterDate { get; set; }
    }

    /// <summary>
    /// ジャンプリストの項目
    /// </summary>
    public class CJumpItem
    {
        /// <summary>
        /// String properties start as empty strings rather than null, so readers can use them
        /// without a null check unless something assigns null.
        /// </summary>
        public string Title { get; set; } = "";
        public string CustomCategory { get; set; } = "";
        public string ApplicationPath { get; set; } = "";
        public string Arguments { get; set; } = "";
        public string Description { get; set; } = "";
        public string IconResourcePath { get; set; } = "";
        public int IconResourceIndex { get; set; }
        public string WorkingDirectory { get; set; } = "";
    }
}
