/*
 * Two IniFile objects on one temp path show that a write is visible through the other at once.
 * They also show that keys are kept per section and that values keep an "=" sign.
 */
using System;
using System.IO;
using CodePack;
using Xunit;

namespace StorySuite.Tests
{
    public class IniFileTests
    {
        [Fact]
        public void ValuesAreWrittenAtOnceAndReadPerSection()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ini");
            var writer = new IniFile(path);
            var reader = new IniFile(path);
            // An absent file or key reads as an empty string.
            Assert.Equal("", reader["config", "iniNodeOpen"]);

            writer["config", "iniNodeOpen"] = "1";
            writer["frmMain", "Location"] = "120,80";
            writer["config", "url"] = "a=b";
            Assert.Equal("1", reader["config", "iniNodeOpen"]);
            Assert.Equal("120,80", reader["frmMain", "Location"]);
            Assert.Equal("a=b", reader["config", "url"]);
            // The same key in another section stays empty.
            Assert.Equal("", reader["frmMain", "iniNodeOpen"]);

            writer["config", "iniNodeOpen"] = "0";
            Assert.Equal("0", reader["config", "iniNodeOpen"]);
            // Rewriting one key leaves the other keys of the section as they were.
            Assert.Equal("a=b", reader["config", "url"]);
        }
    }
}
