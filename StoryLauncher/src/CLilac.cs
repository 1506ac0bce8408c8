/*
 * CLilac keeps an array of story entries and stores it as a UTF-8 XML file of story elements under
 * a root element, at the path from the xmlFileName setting or a default path when that setting is
 * empty. dbSelect parses the file into entries, dbSave writes them back, and dbUpdate changes the
 * array given to the constructor. Callers must use the array that dbUpdate returns, because
 * resizing can replace it.
 */
using System;
using System.IO;
using System.Security;
using System.Text;
using System.Xml.Linq;
using CodePack;
using StoryLauncher.Properties;

namespace StoryLauncher
{
    /// <summary>
    /// 登録した物語の配列と、XMLファイル（設定の xmlFileName、空なら既定のファイル）の読み書き。
    /// </summary>
    public class CLilac
    {
        private CLauncherData[] _dd;

        public CLilac()
        {
            // Starts empty, so dbUpdate on a new instance puts its first item at index 0.
            _dd = new CLauncherData[0];
        }

        public CLilac(CLauncherData[] dd)
        {
            _dd = dd;
        }

        /// <summary>
        /// データファイル名
        /// </summary>
        private static string xmlFileName
        {
            get
            {
                if (Settings.Default.xmlFileName != "")
                {
                    return Settings.Default.xmlFileName;
                }
                return Path.Combine(CCodePack.localApplicationDataPath, "velroro.biz", "StoryLauncher", "StoryLauncher.xml");
            }
        }

        /// <summary>
        /// 読込み。必ず1つ以上の要素を返し、データが無い時は bData が false の要素1つ。
        /// </summary>
        public CLauncherData[] dbSelect()
        {
            CLauncherData[] ret = new CLauncherData[0];
            try
            {
                if (File.Exists(xmlFileName))
                {
                    // Any parse failure, such as a missing child element or a non-integer index,
                    // ends the loop in the catch below, but entries read before it stay in ret.
                    foreach (XElement e in XDocument.Load(xmlFileName).Root.Elements("story"))
                    {
                        CLauncherData item = new CLauncherData();
                        item.bData = true;
                        item.index = int.Parse(e.Element("index").Value);
                        item.name = e.Element("name").Value;
                        item.storyFileName = e.Element("storyFileName").Value;
                        item.isDelete = int.Parse(e.Element("isDelete").Value);
                        Array.Resize(ref ret, ret.Length + 1);
                        ret[ret.Length - 1] = item;
                    }
                }
            }
            catch
            {
                // 読めないファイルは、データが無いものとする
            }
            // A missing, empty or unreadable file gives one entry with bData false, so callers can
            // rely on at least one element.
            if (ret.Length == 0)
            {
                ret = new CLauncherData[] { new CLauncherData() };
            }
            return ret;
        }

        /// <summary>
        /// 保存。書き込めない時は例外を投げる。
        /// </summary>
        public void dbSave(CLauncherData[] dd)
        {
            StringBuilder xmlData = new StringBuilder();
            xmlData.AppendLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            xmlData.AppendLine("<root>");
            foreach (CLauncherData item in dd)
            {
                // データが無い時の空の要素は保存しない
                if (!item.bData)
                {
                    continue;
                }
                xmlData.AppendLine("\t<story>");
                xmlData.AppendLine("\t\t<index>" + item.index + "</index>");
                // Text fields are escaped, while index and isDelete are integers and are written
                // as they are.
                xmlData.AppendLine("\t\t<name>" + SecurityElement.Escape(item.name) + "</name>");
                xmlData.AppendLine("\t\t<storyFileName>" + SecurityElement.Escape(item.storyFileName) + "</storyFileName>");
                xmlData.AppendLine("\t\t<isDelete>" + item.isDelete + "</isDelete>");
                xmlData.AppendLine("\t</story>");
            }
            xmlData.AppendLine("</root>");

            // The folder is created so that the first save succeeds; write errors reach the
            // caller.
            Directory.CreateDirectory(Path.GetDirectoryName(xmlFileName));
            File.WriteAllText(xmlFileName, xmlData.ToString(), Encoding.UTF8);
        }

        /// <summary>
        /// 更新。新しい項目は末尾に加えて位置をIDにし、登録済みの項目はIDで置き換える。
        /// </summary>
        public CLauncherData[] dbUpdate(CLauncherData item)
        {
            // Only an entry with data is matched by index; an item with bData false is always
            // appended.
            if (item.bData)
            {
                for (int i = 0; i < _dd.Length; i++)
                {
                    if (_dd[i].bData && _dd[i].index == item.index)
                    {
                        _dd[i] = item;
                        return _dd;
                    }
                }
            }

            // データが無い時の空の要素は置き換える
            int n = _dd.Length;
            // For example, _dd = [placeholder] gives n = 0, and the result has length 1; three
            // real entries give n = 3.
            if (n == 1 && _dd[0].bData == false) n = 0;
            Array.Resize(ref _dd, n + 1);
            // An appended item always gets its array position as its index, even if it already had
            // another index that matched nothing.
            item.index = n;
            item.bData = true;
            _dd[n] = item;
            return _dd;
        }
    }
}
