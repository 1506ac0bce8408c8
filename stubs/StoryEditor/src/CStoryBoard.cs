// 代用品（stand-in）：物語エディタ本体の型。プラグインがノードのTagとして受け取る分だけを持つ。
namespace StoryEditorCore
{
    /// <summary>
    /// ツリーのノードの情報
    /// </summary>
    public class CStoryBoard
    {
        /// <summary>タイトル</summary>
        public string title { get; set; } = "";
        /// <summary>本文のファイル名（物語ファイルと同じフォルダ）</summary>
        public string body { get; set; } = "";
        /// <summary>ノードの種類（Story、StoryOpen など）</summary>
        public string storyType { get; set; } = "";
    }
}
