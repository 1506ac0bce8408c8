/*
 * Reads and writes INI values keyed by section and key, going back to the file on every access.
 * Each get rereads all lines. Each set rereads, edits one line and rewrites the whole file as
 * UTF-8. findKey does the lookup and also reports where a new key belongs, so the setter can
 * replace a line, insert into an existing section, or append a new section.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CodePack
{
    /// <summary>
    /// INIファイルの読み書き。[セクション, キー]で値を読み、書くとすぐにファイルへ保存する。
    /// </summary>
    public class IniFile
    {
        /// <summary>
        /// INIファイル名
        /// </summary>
        private string fileName;

        /// <summary>
        /// 初期設定
        /// </summary>
        /// <param name="strFileName">INIファイル名</param>
        public IniFile(string strFileName)
        {
            fileName = strFileName;
        }

        /// <summary>
        /// 値の読み書き。キーが無い場合は空文字を返す。
        /// </summary>
        public string this[string section, string key]
        {
            get
            {
                // 毎回ファイルを読むので、別のインスタンスで書いた値も見える
                List<string> lines = readLines();
                int i = findKey(lines, section, key, out int end);
                if (i < 0)
                {
                    return "";
                }
                // The value is everything after the first '='; "k=a=b" gives "a=b".
                return lines[i].Substring(lines[i].IndexOf('=') + 1);
            }
            set
            {
                List<string> lines = readLines();
                int i = findKey(lines, section, key, out int end);
                if (i >= 0)
                {
                    lines[i] = key + "=" + value;
                }
                else if (end >= 0)
                {
                    lines.Insert(end, key + "=" + value);
                }
                else
                {
                    lines.Add("[" + section + "]");
                    lines.Add(key + "=" + value);
                }
                File.WriteAllLines(fileName, lines.ToArray(), Encoding.UTF8);
            }
        }

        /// <summary>
        /// ファイルの行を読む。ファイルが無い場合は空。
        /// </summary>
        private List<string> readLines()
        {
            List<string> lines = new List<string>();
            if (File.Exists(fileName))
            {
                lines.AddRange(File.ReadAllLines(fileName, Encoding.UTF8));
            }
            return lines;
        }

        /// <summary>
        /// キーの行を探す。見つからない時は-1を返し、endにセクションの末尾（セクションも無い時は-1）を返す。
        /// </summary>
        private static int findKey(List<string> lines, string section, string key, out int end)
        {
            // Example: for the lines [a], x=1, blank, [b] and key y in section a, end becomes 2
            // and -1 is returned, so the setter inserts y at index 2, ahead of the blank line.
            end = -1;
            bool bSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    if (bSection)
                    {
                        // Reaching the next header ends the search, so only the first matching
                        // section is examined.
                        return -1;
                    }
                    // Header text is compared exactly, so "[ a ]" does not match section "a".
                    bSection = line.Substring(1, line.Length - 2) == section;
                    if (bSection)
                    {
                        end = i + 1;
                    }
                }
                else if (bSection)
                {
                    // The key must be followed directly by '='; a line like "k = v" does not
                    // match.
                    if (line.StartsWith(key + "="))
                    {
                        return i;
                    }
                    if (line != "")
                    {
                        end = i + 1;
                    }
                }
            }
            return -1;
        }
    }
}
