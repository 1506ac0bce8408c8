/*
 * Holds the path of one XML deadline file and reads or writes that file. The constructor settles
 * the path, open() loads and caches the document, close() makes the next open() read the disk
 * again, and save() writes a finished XML string over the file. CDeadlineData is one deadline
 * entry in memory, with the counts and the three dates that CLilac stores in that file.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using StoryDeadline.Properties;
using System.IO;

namespace StoryDeadline
{
    public class CDeadline
    {
        bool bOpen;
        string xmlFileName;
        public string strError = "";
        XDocument xml = new XDocument();

        public CDeadline()
        {
            xmlFileName = Settings.Default.xmlFileName;

            // Keeps showing the file dialog until the path is not an empty string, so an empty
            // path never passes this loop.
            while (true)
            {
                if (xmlFileName != "")
                {
                    break;
                }
                else
                {
                    frmFile ff = new frmFile();
                    ff.ShowDialog();
                    xmlFileName = ff.xmlFileName;
                }
            }



            bOpen = false;
            strError = "";
        }
    

        public XDocument open()
        {
            // The document is loaded once and then served from the cache. A failed load leaves xml
            // null, so the next call tries the disk again. save() does not refresh this cache, so
            // a newly written file is read only after close().
            if (bOpen == false || xml==null)
            {
                bOpen = true;
                try
                {
                    xml = XDocument.Load(xmlFileName);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                    xml = null;
                }
            }
            return xml;
        }

        public void close()
        {
            // Only the flag is cleared, which makes the next open() load the file again.
            if (bOpen || xml != null)
            {
                bOpen = false;
            }
        }

        public void save(string xmlData)
        {
            // Writing is skipped only when the flag is off and xml is null, as after a failed load
            // followed by close(). Because xml starts as an empty document, a save before any
            // open() still writes. Errors are shown to the user and not passed on.
            if (bOpen || xml!=null)
            {
                try
                {
                    //文字コードを指定する
                    Encoding enc = Encoding.GetEncoding("UTF-8");

                    //書き込むファイルを開く
                    System.IO.File.WriteAllText(xmlFileName, xmlData, enc);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
        }
    }


    public class CDeadlineData
    {
        public int did { get; set; }
        public int isDelete { get; set; }
        public int isStoryFile { get; set; }
        public int isPage { get; set; }

        public string name { get; set; }
        public string storyFileName { get; set; }
        public string startNode { get; set; }
        public string siteUrl { get; set; }
        public string outline { get; set; }
        public string category { get; set; }
        public DateTime FirstDeadline { get; set; }
        public DateTime LastDeadline { get; set; }
        public DateTime HellDeadline { get; set; }

        public int pageCount { get; set; }
        public int nowCount { get; set; }
        public int goalCount { get; set; }
        public int startCount { get; set; }

        /// <summary>
        /// False marks a blank entry, which CLilac.dbUpdate overwrites and dbSave leaves out.
        /// </summary>
        public bool bData { get; set; }

        /// <summary>
        /// Count gained since the start, e.g. nowCount 12000 with startCount 10000 gives 2000.
        /// </summary>
        public int lastCount
        {
            get
            {
                return nowCount - startCount;
            }
        }

        public int lastPage
        {
            get
            {
                return pageCount - startCount;
            }
        }

        /// <summary>
        /// -1 means no guid, and CLilac.checkItem never accepts it.
        /// </summary>
        public int guid { get; set; }

        public CDeadlineData()
        {
            did = 0;
            isDelete = 0;
            isStoryFile = 0;
            isPage = 0;

            pageCount = 0;
            nowCount = 0;
            goalCount = 0;
            startCount = 0;

            name = "";
            storyFileName = "";
            startNode = "";
            siteUrl = "";
            outline = "";
            category = "";
            FirstDeadline = DateTime.Now;
            LastDeadline = DateTime.Now;
            HellDeadline = DateTime.Now;

            guid = -1;

            bData = false;
        }

    }


}
