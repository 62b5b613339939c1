using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml;
using DRADAVAN;
using Xunit;

namespace CalveTix.Tests
{
    /// <summary>
    /// The web jobs ([web]) against the stand-in server (stubs/WebServer, built into $CALVETIX_STUBS),
    /// started on a free loopback port with data files written to a temp folder.
    /// </summary>
    public class WebTests : IDisposable
    {
        /// <summary>
        /// The temp folder name takes 8 characters of a new Guid, so each test instance, and each
        /// test, gets its own folder.
        /// </summary>
        readonly string m_Dir = Path.Combine(Path.GetTempPath(), "calvetix_web_" + Guid.NewGuid().ToString("N").Substring(0, 8));
        readonly string m_Pages;
        readonly string m_URL;
        readonly Process m_Server;

        const string DXCC_List = "   EA *         Spain                     EU    37    14    281\r\n"
                               + "   K #*         United States of America  NA    06-08  03-05  291\r\n";
        /// <summary>
        /// Bureau_Page is written to the served page and to the saved bureau file, and later tests
        /// look for it unchanged inside the saved files.
        /// </summary>
        const string Bureau_Page = "<p>Cards go only to members of these societies:</p><table><tr><td>Spain</td></tr></table>";

        public WebTests()
        {
            m_Pages = Path.Combine(m_Dir, "pages");
            // The text subfolder exists so that a test can serve text/wwv.txt, which is the NOAA
            // URL set in Start.
            Directory.CreateDirectory(Path.Combine(m_Pages, "text"));
            string qrz = Path.Combine(m_Dir, "qrz.txt");
            // The data file has one user section with a password and a SubExp value, plus one
            // section for each known call; the lookup tests depend on its password, its SubExp
            // value and the fields of W1AW and G3ABC.
            File.WriteAllText(qrz, "[user N0CALL]\npassword=secret\nSubExp=Wed Jan 1 12:34:03 2031\n"
                + "[W1AW]\ncall=W1AW\nfname=Hiram Percy\nname=Maxim\naddr2=Newington\nstate=CT\ndxcc=291\ngrid=FN31pr\n"
                + "[G3ABC]\ncall=G3ABC\nfname=John\nname=Smith\naddr2=London\ndxcc=223\ngrid=IO91wm\n");
            // Binding to port 0 makes the system pick a free port; the listener is stopped so the
            // server process can bind to that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // The server receives its port, the QRZ data file and the pages folder as quoted
            // arguments; its executable is found in the folder named by CALVETIX_STUBS.
            m_Server = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\" \"{3}\"",
                Path.Combine(Environment.GetEnvironmentVariable("CALVETIX_STUBS"), "WebServer.exe"), port, qrz, m_Pages))
                { UseShellExecute = false, RedirectStandardOutput = true });
            // The constructor blocks until the server writes its first line of output, so no test
            // sends a request before the server is up.
            m_Server.StandardOutput.ReadLine();
            m_URL = "http://127.0.0.1:" + port + "/";
        }

        public void Dispose()
        {
            // The server is killed and waited for before the folder is deleted, so the process no
            // longer uses the files being removed.
            m_Server.Kill();
            m_Server.WaitForExit();
            Directory.Delete(m_Dir, true);
        }

        /// <summary>
        /// The password defaults to the one in the data file's user section; passing another value
        /// lets a test trigger the login error.
        /// </summary>
        FormHarness Start(string password = "secret")
        {
            return FormHarness.Start(cfg =>
            {
                cfg.SetParameter("URL", "QRZ.XML.URL", m_URL + "xml/current/");
                cfg.SetParameter("URL", "NOAA.Propagation.URL", m_URL + "text/wwv.txt");
                cfg.SetParameter("URL", "ARRL.DXCC_CountryList.URL", m_URL + "dxcc.txt");
                cfg.SetParameter("URL", "ARRL.QSL_Bureau.Outgoing.URL", m_URL + "outgoing-qsl-service");
                cfg.SetParameter("Credentials", "QRZ.USERID", "N0CALL");
                cfg.SetParameter("Credentials", "QRZ.PASSWORD", password);
            });
        }

        static string Error(FormHarness h) { return h.Get<ToolStripStatusLabel>("L_Error").Text; }
        /// <summary>
        /// Turns a URL setting that holds a data-file path into a path under the harness folder,
        /// with backslashes changed to forward slashes.
        /// </summary>
        static string DataFile(FormHarness h, string key) { return h.Dir + Globals.ConfigFile.GetParameter("URL", key).Replace('\\', '/'); }

        static void LookUp(FormHarness h, string call)
        {
            h.Get<TextBox>("COL_CALL").Text = call;
            // The lookup handler is called directly, with COL_CALL already set to the call to be
            // looked up.
            h.Call("B_QRZ_1_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void QRZ_LookupOfTwoCallsFillsEachStationsFieldsAndSession()
        {
            using (FormHarness h = Start())
            {
                LookUp(h, "W1AW");
                // The name joins the entry's fname and name with a space, so "Hiram Percy" and
                // "Maxim" become "Hiram Percy Maxim".
                Assert.Equal("Hiram Percy Maxim", h.Text("COL_NAME"));
                Assert.Equal("Newington", h.Text("COL_QTH"));
                Assert.Equal("FN31pr", h.Text("COL_GRIDSQUARE"));
                Assert.Equal("1", h.Text("L_QueryCount_1"));
                LookUp(h, "G3ABC");
                Assert.Equal("John Smith", h.Text("COL_NAME"));
                Assert.Equal("London", h.Text("COL_QTH"));
                Assert.Equal("223", h.Text("COL_DXCC"));
                // The query counter goes from 1 to 2 across the two lookups, and the subscription
                // label shows the user section's SubExp text.
                Assert.Equal("2", h.Text("L_QueryCount_1"));
                Assert.Equal("Wed Jan 1 12:34:03 2031", h.Text("L_Subscription_1"));
                Assert.Contains("None", Error(h));
            }
        }

        [Fact]
        public void QRZ_WrongPasswordOrUnknownCallIsReportedAndChangesNoField()
        {
            using (FormHarness h = Start("wrong"))
            {
                h.Get<TextBox>("COL_NAME").Text = "unchanged";
                LookUp(h, "W1AW");
                Assert.Contains("Username/password incorrect", Error(h));
                // The password is corrected in the live configuration with no restart, so the next
                // lookup logs in and fails only because the call is unknown.
                Globals.ConfigFile.SetParameter("Credentials", "QRZ.PASSWORD", "secret");
                LookUp(h, "K9ZZZ");
                Assert.Contains("Not found: K9ZZZ", Error(h));
                // Neither failed lookup may write over the name field that was set before them.
                Assert.Equal("unchanged", h.Text("COL_NAME"));
            }
        }

        [Fact]
        public void NOAA_ButtonFillsSolarFluxAndIndicesFromBulletin()
        {
            // The bulletin gives flux 166, A-index 5 and K-index 1.67; the test expects the
            // K-index as "2".
            File.WriteAllText(Path.Combine(m_Pages, "text", "wwv.txt"), ":Product: Geophysical Alert Message wwv.txt\n"
                + "Solar-terrestrial indices for 10 January follow.\nSolar flux 166 and estimated planetary A-index 5.\n"
                + "The estimated planetary K-index at 1800 UTC on 10 January was 1.67.\n");
            using (FormHarness h = Start())
            {
                // The fields lie on the Propagation tab, never shown here; the QSO saved takes them all the same
                string log = h.NewLog();
                h.OpenLog();
                h.Click("B_New_QSO");
                h.Call("B_NOAA_Propagation_1_Click", null, EventArgs.Empty);
                Assert.Equal("166", h.Text("COL_SFI"));
                Assert.Equal("5", h.Text("COL_A_INDEX"));
                Assert.Equal("2", h.Text("COL_K_INDEX"));
                h.Click("B_Save_QSO");
                h.Click("B_SaveDB");

                DataRow qso = FormHarness.SavedQsos(log)[0];
                // The values are compared as strings after the QSO and the database are saved and
                // the row is read back from the log.
                Assert.Equal(new[] { "166", "5", "2" }, new[] { qso["COL_SFI"].ToString(), qso["COL_A_INDEX"].ToString(), qso["COL_K_INDEX"].ToString() });
            }
        }

        [Fact]
        public void Tools_DownloadARRL_DXCC_CountryListSavesBothPages()
        {
            File.WriteAllText(Path.Combine(m_Pages, "dxcc.txt"), DXCC_List);
            File.WriteAllText(Path.Combine(m_Pages, "outgoing-qsl-service"), Bureau_Page);
            using (FormHarness h = Start())
            {
                h.Call("MI_MainMenu_Tools_Download_ARRL_DXCC_CountryList_Click", null, EventArgs.Empty);
                Assert.Contains(DXCC_List, File.ReadAllText(DataFile(h, "ARRL.DXCC_CountryList.File")));
                Assert.Contains(Bureau_Page, File.ReadAllText(DataFile(h, "ARRL.QSL_Bureau.Outgoing.File")));

                // A download that fails leaves the saved pages as they were
                File.Delete(Path.Combine(m_Pages, "dxcc.txt"));
                File.Delete(Path.Combine(m_Pages, "outgoing-qsl-service"));
                h.Call("MI_MainMenu_Tools_Download_ARRL_DXCC_CountryList_Click", null, EventArgs.Empty);
                Assert.Contains(DXCC_List, File.ReadAllText(DataFile(h, "ARRL.DXCC_CountryList.File")));
                Assert.Contains(Bureau_Page, File.ReadAllText(DataFile(h, "ARRL.QSL_Bureau.Outgoing.File")));
            }
        }

        [Fact]
        public void Tools_GenerateXML_CountryCodeListBuildsThreeListsLoadedAtNextStart()
        {
            string codes;
            using (FormHarness h = Start())
            {
                // The two source files are written straight to the form's data paths, so this test
                // needs no download.
                File.WriteAllText(DataFile(h, "ARRL.DXCC_CountryList.File"), DXCC_List);
                File.WriteAllText(DataFile(h, "ARRL.QSL_Bureau.Outgoing.File"), Bureau_Page);
                h.Call("MI_MainMenu_Tools_Generate_XML_CountryCodeFile_Click", null, EventArgs.Empty);
                codes = File.ReadAllText(DataFile(h, "ARRL.DXCC_CountryCodeList.XML"));
                Assert.Contains("<United_States_of_America", File.ReadAllText(DataFile(h, "ARRL.DXCC_CountryNameList.XML")));
                Assert.Contains("<_EA DXCC=\"281\"", File.ReadAllText(DataFile(h, "ARRL.DXCC_MasterPrefixList.XML")));
                // Each code list in the configuration is expected with a comma after every code,
                // giving "291," and "281," for the two sample lines.
                Assert.Equal("291,", Globals.ConfigFile.GetParameter("QSL", "USA_DXCC_Codes"));
                Assert.Equal("281,", Globals.ConfigFile.GetParameter("QSL", "QSL_BureauMembersOnly_DXCC_Codes"));
            }
            // A second harness starts from fresh configuration; its setup callback copies the
            // generated code list into that configuration's data path before the form loads it, so
            // the loaded list must come from the file generated above.
            using (FormHarness h = FormHarness.Start(cfg => File.WriteAllText(Globals.ConfigFileDirectory
                + cfg.GetParameter("URL", "ARRL.DXCC_CountryCodeList.XML").Replace('\\', '/'), codes)))
            {
                // List elements are named by the DXCC code with a leading underscore, as in
                // "_291", and carry the master prefix and bureau flag as attributes.
                XmlElement usa = h.Get<XmlDocument>("m_ARRL_DXCC_List").DocumentElement["_291"];
                Assert.Equal("K", usa.GetAttribute("MasterPrefix"));
                Assert.Equal("Y", usa.GetAttribute("QSL_BureauOK"));
            }
        }
    }
}
