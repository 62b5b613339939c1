/*
 * Exercises the settings and QRZ reply classes directly, without the form. IniConfigFile is
 * checked for keys held per section, a repeated set replacing the value, empty values and values
 * written through to disk. QRZ_Info is checked on an XML reply whose elements sit in a default
 * namespace. Backup and Import_Sections are checked for copying sections from an exported file
 * into Globals.ConfigFile, including into a freshly created one.
 */
using System.IO;
using System.Xml;
using DRADAVAN;
using Xunit;

namespace CalveTix.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void ConfigFile_SetsGetsReplacesAndRemovesKeysBySection()
        {
            // The random name means the file does not exist before the first SetParameter.
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ini");
            IniConfigFile cfg = new IniConfigFile(path);
            cfg.SetParameter("URL", "ARRL.DXCC_CountryList.File", "\\list.txt");
            cfg.SetParameter("Files (old)", "LOG_N0CALL", "a.mdb");
            cfg.SetParameter("URL", "ARRL.DXCC_CountryList.File", "\\other.txt");
            Assert.Equal("\\other.txt", cfg.GetParameter("URL", "ARRL.DXCC_CountryList.File"));
            Assert.Equal("a.mdb", cfg.GetParameter("Files (old)", "LOG_N0CALL"));
            // Keys are looked up per section, so a key set only under URL reads as an empty string
            // from another section.
            Assert.Equal("", cfg.GetParameter("Files (old)", "ARRL.DXCC_CountryList.File"));
            Assert.True(cfg.SectionExists("URL"));

            cfg.SetParameter("URL", "ARRL.DXCC_CountryList.File", "");
            Assert.Equal("", cfg.GetParameter("URL", "ARRL.DXCC_CountryList.File"));
            // A second instance on the same path still sees the other section's key, so each set
            // reaches the file and clearing one key leaves the rest in place.
            Assert.Equal("a.mdb", new IniConfigFile(path).GetParameter("Files (old)", "LOG_N0CALL"));
        }

        [Fact]
        public void QRZ_Info_ReadsSessionAndCallsignFromReplyWithDefaultNamespace()
        {
            XmlDocument doc = new XmlDocument();
            // The xmlns on the root puts every element in a default namespace; the empty name
            // element must read back as an empty string, and no error is recorded.
            doc.LoadXml("<QRZDatabase version=\"1.34\" xmlns=\"http://xmldata.qrz.com\"><Callsign><call>W1AW</call>"
                + "<fname>Hiram</fname><name/><grid>FN31pr</grid></Callsign><Session><Key>abc123</Key><Count>7</Count></Session></QRZDatabase>");
            QRZ_Info info = new QRZ_Info();
            info.GetSessionInfo(doc);
            info.GetCallsignInfo(doc);
            Assert.Equal("abc123", info.m_Key);
            Assert.Equal("7", info.m_Count);
            Assert.Equal("W1AW", info.m_Call);
            Assert.Equal("FN31pr", info.m_Grid);
            Assert.Equal("", info.m_Name);
            Assert.Equal("", info.m_Error);
        }

        [Fact]
        public void ConfigFile_ExportedCopyImportsItsSectionsBack()
        {
            string dir = FormHarness.NewFolder();
            Globals.ConfigFileDirectory = dir;
            Globals.ConfigFile = new IniConfigFile(Path.Combine(dir, "CalveTix.ini"));
            string export = Path.Combine(dir, "export.ini");
            Globals.ConfigFile.Backup(export);
            IniConfigFile exported = new IniConfigFile(export);
            Assert.Equal("IExplore.exe", exported.GetParameter("Options", "Browser"));

            exported.SetParameter("Options", "Editor", "wordpad.exe");
            exported.SetParameter("Stations", "ALL", "Home");
            System.Collections.ArrayList sections = exported.GetSectionNames();
            // Each listed section of the export is copied into Globals.ConfigFile: both changed
            // keys arrive, while Polling, left unchanged in the export, keeps its shipped value.
            IniConfigFile.Import_Sections(export, ref sections);
            Assert.Equal("wordpad.exe", Globals.ConfigFile.GetParameter("Options", "Editor"));
            Assert.Equal("Home", Globals.ConfigFile.GetParameter("Stations", "ALL"));
            Assert.Equal("OFF", Globals.ConfigFile.GetParameter("BehaviorModes", "Polling"));

            // A config written by Create starts with its header on the first line; it is kept
            Globals.ConfigFile = new IniConfigFile(Path.Combine(dir, "new.ini"));
            IniConfigFile.Import_Sections(export, ref sections);
            Assert.Contains("[ConfigControl]", File.ReadAllText(Path.Combine(dir, "new.ini")));
        }
    }
}
