/*
 * Keeps the deadline list as an array of CDeadlineData backed by the XML file that CDeadline reads
 * and writes. dbSelect loads the file into an array, dbInsert and dbUpdate merge one entry into it
 * and return the array to keep, and dbSave turns the array back into XML text for CDeadline.save.
 * checkItem tells whether a guid is new to the list. dbSelect goes through CDeadline.open(), so
 * repeated calls serve the document cached at the first load.
 */
using System;
using System.Security;
using System.Xml.Linq;

namespace StoryDeadline
{
    public class CLilac
    {
        CDeadline _CDeadline;
        public CLilac()
        {
            _CDeadline = new CDeadline();
        }

        /// <summary>
        /// Same as dbUpdate, so an entry already marked bData whose did is found in the array
        /// replaces that entry instead of being added.
        /// </summary>
        public CDeadlineData[] dbInsert(CDeadlineData[] _dd, CDeadlineData dd)
        {
            return dbUpdate(_dd, dd);
        }

        /// <summary>
        /// A replacement changes the given array in place. An append goes through Array.Resize,
        /// which gives a new array, so callers must keep the returned value.
        /// </summary>
        public CDeadlineData[] dbUpdate(CDeadlineData[] _dd, CDeadlineData dd)
        {
            bool bInsert = false;

            // An entry not yet stored is appended without a search.
            if (dd.bData == false)
            {
                bInsert = true;
            }
            else
            {
                bInsert = true;
                int i = 0;
                foreach (CDeadlineData _d in _dd)
                {
                    // Matching is by did only, and the first hit is replaced.
                    if (_d.did == dd.did)
                    {
                        _dd[i] = dd;
                        bInsert = false;
                        break;
                    }
                    else
                    {
                        bInsert = true;
                    }
                    i++;
                }
            }

            if (bInsert)
            {
                // A one-element array holding the blank placeholder from dbSelect counts as empty,
                // so the new entry takes its place. [blank] plus X gives [X], while [A, B] plus X
                // gives [A, B, X].
                int iCount = _dd.Length;
                if (iCount == 1 && _dd[0].bData == false)
                {
                    iCount = 0;
                }


                // Marked as stored, so a later dbUpdate with this object searches by did instead
                // of appending it again.
                dd.bData = true;
                Array.Resize(ref _dd, iCount + 1);
                _dd[iCount] = dd;
            }
            return _dd;
        }



        /// <summary>
        /// True only when guid is not -1 and no entry carries it. With guid 7 and entries holding 3
        /// and 7 the result is false, and with an empty array it is true.
        /// </summary>
        public bool checkItem(CDeadlineData[] _dd,int guid)
        {
            bool bRet = true;
            if (guid != -1)
            {
                foreach (CDeadlineData _d in _dd)
                {
                    if (_d.guid == guid)
                    {
                        bRet = false;
                        break;
                    }
                }
            }
            else
            {
                bRet = false;
            }
            return bRet;
        }
    
        public bool dbSave(CDeadlineData[] _dd)
        {
            bool bRet = false;
            string xmlData = "";

            // The XML is built as text. String fields go through SecurityElement.Escape so
            // characters such as < and & stay valid, while numbers and dates are written as they
            // are.
            xmlData = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + System.Environment.NewLine;

            xmlData += "<root>" + System.Environment.NewLine;
            int i = 1;
            foreach(CDeadlineData _d in _dd)
            {
                // The blank entry that dbSelect returns for an empty file is not stored.
                if (_d.bData == false) continue;
                xmlData += "\t<deadline>" + System.Environment.NewLine;
                // Ids are renumbered from 1 on every save, so for three entries the saved did
                // values are 1, 2 and 3 whatever they were before. The entries in memory take the
                // same ids, so entries registered since the load (did 0) stay apart for dbUpdate.
                _d.did = i;
                xmlData += "\t\t<did>" + i.ToString() + "</did>" + System.Environment.NewLine;
                xmlData += "\t\t<guid>" + _d.guid.ToString() + "</guid>" + System.Environment.NewLine;
                xmlData += "\t\t<isDelete>" + _d.isDelete.ToString() + "</isDelete>" + System.Environment.NewLine;
                xmlData += "\t\t<isStoryFile>" + _d.isStoryFile.ToString() + "</isStoryFile>" + System.Environment.NewLine;
                xmlData += "\t\t<name>" + SecurityElement.Escape(_d.name) + "</name>" + System.Environment.NewLine;
                xmlData += "\t\t<storyFileName>" + SecurityElement.Escape(_d.storyFileName) + "</storyFileName>" + System.Environment.NewLine;
                xmlData += "\t\t<startNode>" + SecurityElement.Escape(_d.startNode) + "</startNode>" + System.Environment.NewLine;
                xmlData += "\t\t<siteUrl>" + SecurityElement.Escape(_d.siteUrl) + "</siteUrl>" + System.Environment.NewLine;
                xmlData += "\t\t<outline>" + SecurityElement.Escape(_d.outline) + "</outline>" + System.Environment.NewLine;
                xmlData += "\t\t<category>" + SecurityElement.Escape(_d.category) + "</category>" + System.Environment.NewLine;
                xmlData += "\t\t<goalCount>" + _d.goalCount.ToString() + "</goalCount>" + System.Environment.NewLine;
                // Only the day part of each date is written, so the time of day is lost on reload.
                xmlData += "\t\t<FirstDeadline>" + _d.FirstDeadline.ToString("yyyy/MM/dd") + "</FirstDeadline>" + System.Environment.NewLine;
                xmlData += "\t\t<LastDeadline>" + _d.LastDeadline.ToString("yyyy/MM/dd") + "</LastDeadline>" + System.Environment.NewLine;
                xmlData += "\t\t<HellDeadline>" + _d.HellDeadline.ToString("yyyy/MM/dd") + "</HellDeadline>" + System.Environment.NewLine;
                // nowCount is stored under the lastCount tag, and dbSelect reads that tag back
                // into nowCount. pageCount and isPage are not written and come back as 0.
                xmlData += "\t\t<lastCount>" + _d.nowCount.ToString() + "</lastCount>" + System.Environment.NewLine;
                xmlData += "\t\t<startCount>" + _d.startCount.ToString() + "</startCount>" + System.Environment.NewLine;
                xmlData += "\t</deadline>" + System.Environment.NewLine;
                i++;
            }
            xmlData += "</root>" + System.Environment.NewLine;



            // Replaces the whole file, and CDeadline.save decides whether the write happens.
            _CDeadline.save(xmlData);

            return bRet;
        }


        public CDeadlineData[] dbSelect()
        {

            XDocument xml = _CDeadline.open();

            // The result starts with one blank entry, so it is never empty. If the file failed to
            // load or holds no deadline elements, only that placeholder is returned.
            CDeadlineData[] _ret = new CDeadlineData[0];

            Array.Resize(ref _ret, 1);
            _ret[0] = new CDeadlineData();

            if (xml != null)
            {
                var _deadlineList = xml.Element("root").Elements("deadline");

                int i = 0;
                foreach (XElement _deadline in _deadlineList)
                {
                    CDeadlineData _dd = new CDeadlineData();
                    _dd.bData = true;
                    // These elements must be present and parse. XElement.Element returns null for
                    // a missing one, so reading its Value throws out of dbSelect.
                    _dd.did = int.Parse(_deadline.Element("did").Value);
                    _dd.isDelete = int.Parse(_deadline.Element("isDelete").Value);

                    _dd.isStoryFile = int.Parse(_deadline.Element("isStoryFile").Value);
                    _dd.name = _deadline.Element("name").Value;
                    _dd.storyFileName = _deadline.Element("storyFileName").Value;
                    _dd.startNode = _deadline.Element("startNode").Value;
                    _dd.siteUrl = _deadline.Element("siteUrl").Value;
                    _dd.outline = _deadline.Element("outline").Value;
                    _dd.category = _deadline.Element("category").Value;


                    _dd.goalCount = int.Parse(_deadline.Element("goalCount").Value);
                    _dd.FirstDeadline = DateTime.Parse(_deadline.Element("FirstDeadline").Value);
                    _dd.LastDeadline = DateTime.Parse(_deadline.Element("LastDeadline").Value);
                    _dd.HellDeadline = DateTime.Parse(_deadline.Element("HellDeadline").Value);

                    _dd.nowCount = int.Parse(_deadline.Element("lastCount").Value);

                    // startCount and guid are optional, and a missing or unreadable value becomes
                    // 0 or -1.
                    try
                    {
                        _dd.startCount = int.Parse(_deadline.Element("startCount").Value);
                    }
                    catch
                    {
                        _dd.startCount = 0;
                    }

                    try
                    {
                        _dd.guid = int.Parse(_deadline.Element("guid").Value);
                    }
                    catch
                    {
                        _dd.guid = -1;
                    }


                    // The first entry read takes index 0 and so replaces the placeholder.
                    Array.Resize(ref _ret, i + 1);
                    _ret[i] = _dd;

                    i++;
                }
            }
            return _ret;
            
        }
    }
}
