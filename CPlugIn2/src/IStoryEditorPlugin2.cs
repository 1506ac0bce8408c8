/*
 * Contract a story editor plug-in implements; init, menu, config and configMenu each receive the
 * DLL file name.
 */
using System;
using System.Windows.Forms;

namespace CPlugIn2
{
    public interface IStoryEditorPlugin2
    {
        bool init(string strDllFileName);
        string Version { get; }
        string Copyright { get; }
        bool isNodeOpen { get; }
        ToolStripMenuItem menu(string strDllFileName);
        /// <summary>
        /// Takes the call data and returns a CStoryEditorPlugin2 instance.
        /// </summary>
        CStoryEditorPlugin2 run(CStoryEditorPlugin2 mPluginData);
        DialogResult config(string strDllFileName);
        bool isConfig { get; }
        ToolStripMenuItem configMenu(string strDllFileName);
    }

} // END :: namespace CPlugIn2
