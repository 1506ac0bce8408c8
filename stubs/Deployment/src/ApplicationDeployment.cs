// 代用品（stand-in）：ClickOnce配置の System.Deployment.Application.ApplicationDeployment。
// このマシンにClickOnceのホストは無いので、いつも「ネットワーク配置されていない」と答える。
namespace System.Deployment.Application
{
    public class ApplicationDeployment
    {
        /// <summary>ClickOnceで配置されたか（代用品では常にfalse）</summary>
        public static bool IsNetworkDeployed
        {
            // Always false in this stub, whereas the real property is true when the application
            // runs as a ClickOnce deployment.
            get { return false; }
        }
    }
}
