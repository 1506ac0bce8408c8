namespace StoryLauncher
{
    /// <summary>
    /// バージョン情報（プログラムの名前、バージョン、著作権）。表示は PluginLibrary の About と共通。
    /// </summary>
    public class frmAbout : PluginLibrary.frmAbout
    {
        public frmAbout() : base(typeof(frmAbout).Assembly.Location, "", null)
        {
        }
    }
}
