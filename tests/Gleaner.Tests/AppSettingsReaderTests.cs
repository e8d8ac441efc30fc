/*
 * Checks AppSettingsReader against the program's own config and a temporary file: reading values,
 * writing through the indexer, and handling unknown keys.
 */
using System.Collections.Generic;
using System.IO;
using Gleaner.Common;
using Gleaner.Configuration;
using Xunit;

namespace Gleaner.Tests
{
    public class AppSettingsReaderTests
    {
        [Fact]
        public void ProgramSettingIsRead()
        {
            // This expects the test program's config file to set autoSaveSeconds to 30.
            Assert.Equal("30", ConfigUtil.GetAppSetting("autoSaveSeconds"));
        }

        [Fact]
        public void WriteSavesTheFileAndUnknownKeyThrows()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<configuration><appSettings><add key=\"a\" value=\"1\" /></appSettings></configuration>");
            var reader = new AppSettingsReader(file);
            reader["a"] = "2";
            Assert.Equal("2", reader["a"]);
            // A new reader on the same file sees the value, which shows the setter writes to disk
            // at once.
            Assert.Equal("2", new AppSettingsReader(file)["a"]);
            Assert.Throws<KeyNotFoundException>(() => reader["b"]);
            // Setting a key that is not there adds it to the file.
            reader["b"] = "3";
            Assert.Equal("3", new AppSettingsReader(file)["b"]);
            File.Delete(file);
        }
    }
}
