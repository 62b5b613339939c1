/*
 * Drives the program's start-up and LogEdit_Form through FormHarness. Each test builds the form on
 * a fresh copy of the settings, clicks buttons or calls handlers by name through reflection, then
 * checks control text, the form's private mode flags, m_DataSet and the settings. Setup data is
 * written straight into SQLite files with Sql, bypassing the form. OpenLogWithTwoQsos gives an
 * open log holding two contacts. One test instead starts the program as its own process and
 * watches its journal files.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DRADAVAN;
using Mono.Data.Sqlite;
using Xunit;

namespace CalveTix.Tests
{
    /// <summary>The start-up and the window's own jobs ([start]).</summary>
    public class StartTests
    {
        /// <summary>Runs SQL on a SQLite data file, as a test's setup.</summary>
        internal static void Sql(string file, string sql)
        {
            // Used on the .mdb log template and on the .xlsx station file alike, so both are
            // opened here as SQLite data files. Connection and command are disposed by the using
            // blocks, and values travel inside the SQL text.
            using (SqliteConnection c = new SqliteConnection("Data Source=" + file))
            {
                c.Open();
                using (SqliteCommand cmd = new SqliteCommand(sql, c)) cmd.ExecuteNonQuery();
            }
        }

        static FormHarness OpenLogWithTwoQsos(string lookback = "")
        {
            FormHarness h = FormHarness.Start();
            // The lookback is set before the log is created and opened, so it is already in place
            // when the open reads it.
            h.Get<TextBox>("T_Lookback").Text = lookback;
            Sql(h.NewLog(), "INSERT INTO TABLE_HRD_CONTACTS_V01 (COL_PRIMARY_KEY, COL_CALL, COL_TIME_ON) VALUES "
                + "(1, 'W1AW', '2024-01-02 03:04:05'), (2, 'K1JT', '2024-01-03 04:05:06')");
            h.OpenLog();
            return h;
        }

        [Fact]
        public void Program_StartsWithShippedSettingsAndJournalsItsStartUp()
        {
            string dir = FormHarness.NewFolder();
            // The program assembly is copied in as CalveTix.exe next to the copied CalveTix.ini
            // and Data/ and started with mono from that folder. The journal is every *.log file
            // there. Polling stops when a Status= entry appears, after 60 seconds, or when the
            // process exits, and the process must still be running afterwards. The finally block
            // kills it so it does not outlive the test.
            File.Copy(typeof(LogEdit_Form).Assembly.Location, Path.Combine(dir, "CalveTix.exe"));
            Process p = Process.Start(new ProcessStartInfo("mono", "CalveTix.exe") { WorkingDirectory = dir, UseShellExecute = false });
            try
            {
                Func<string> journal = () => string.Concat(Directory.GetFiles(dir, "*.log").Select(File.ReadAllText));
                DateTime end = DateTime.Now.AddSeconds(60);
                while (!journal().Contains("Status=") && DateTime.Now < end && !p.HasExited)
                    System.Threading.Thread.Sleep(200);
                Assert.Contains("Status=", journal());
                Assert.False(p.HasExited);
            }
            finally
            {
                if (!p.HasExited) p.Kill();
            }
        }

        [Fact]
        public void Window_OpensWithTitleStatusBarAndEveryTab()
        {
            using (FormHarness h = FormHarness.Start())
            {
                Assert.Contains("CalveTix", h.Form.Text);
                Assert.True(h.Get<StatusStrip>("SS_BasicStatus").Visible);
                TabControl tabs = h.Get<TabControl>("TAB_Control");
                // Twelve pages are expected. Every page except PG_DIGI must hold controls, and a
                // failing page is named in the assertion message.
                Assert.Equal(12, tabs.TabPages.Count);
                foreach (TabPage page in tabs.TabPages)
                    Assert.True(page.Controls.Count > 0 || page.Name == "PG_DIGI", page.Name);
                Assert.NotNull(tabs.TabPages["PG_Propagation"]);
            }
        }

        [Fact]
        public void Log_OpensBrowsesSwitchesGridAndDisplayUndoesAndCloses()
        {
            // A lookback that is not a number of days takes the default
            using (FormHarness h = OpenLogWithTwoQsos("ninety"))
            {
                Assert.True(h.Get<bool>("m_OPEN_Mode"));
                // Opening shows the later of the two contacts. MoveFirstItem steps to the earlier
                // one, which is row 0 of m_DataSet.
                Assert.Equal("K1JT", h.Get<TextBox>("COL_CALL").Text);
                h.Get<BindingNavigator>("BN_QSO").MoveFirstItem.PerformClick();
                Assert.Equal("W1AW", h.Get<TextBox>("COL_CALL").Text);

                h.Click("B_Display");
                Assert.False(h.Get<bool>("m_GRID_Mode"));
                h.Click("B_Grid");
                Assert.True(h.Get<bool>("m_GRID_Mode"));

                h.Click("B_Edit_QSO");
                // The text is set directly, without Modified, and Save_QSO still carries it into
                // row 0 of m_DataSet; Undo then brings back the stored value.
                h.Get<TextBox>("COL_CALL").Text = "XX1X";
                h.Click("B_Save_QSO");
                Assert.Equal("XX1X", h.Get<DataSet>("m_DataSet").Tables[0].Rows[0]["COL_CALL"]);
                h.Click("B_UndoDB");
                Assert.Equal("W1AW", h.Get<DataSet>("m_DataSet").Tables[0].Rows[0]["COL_CALL"]);

                h.Click("B_CloseDB");
                Assert.False(h.Get<bool>("m_OPEN_Mode"));
            }
        }

        [Fact]
        public void Modes_SwitchBetweenHamAndMarsAndBetweenQsoAndQsl()
        {
            // RadioService=MARS is set before the form shows, because Click throws when
            // B_MARS_Mode cannot be selected.
            using (FormHarness h = FormHarness.Start(cfg => cfg.SetParameter("BehaviorModes", "RadioService", "MARS")))
            {
                h.Click("B_MARS_Mode");
                Assert.True(h.Get<bool>("m_MARS_Mode"));
                Assert.Equal("MARS", Globals.ConfigFile.GetParameter("BehaviorModes", "OperatingMode"));
                h.Click("B_HAM_Mode");
                Assert.False(h.Get<bool>("m_MARS_Mode"));
                // Back in HAM mode, the station callsign field takes the Current_HAM_Callsign that
                // Start wrote.
                Assert.Equal(FormHarness.Callsign, h.Get<TextBox>("COL_STATION_CALLSIGN").Text);

                h.Click("B_QSL_Mode");
                Assert.True(h.Get<bool>("m_QSL_Mode"));
                h.Click("B_QSO_Mode");
                Assert.False(h.Get<bool>("m_QSL_Mode"));
            }
        }

        [Fact]
        public void TimeButtonsSetUtcTimesAndClearEmptiesTheQso()
        {
            using (FormHarness h = OpenLogWithTwoQsos())
            {
                h.Click("B_Edit_QSO");
                h.Click("B_NOW_ON_and_OFF");
                // Both times are read with DateTime.Parse in the current culture. The start must
                // be within a minute of UTC now, and after the one-hour button the end is exactly
                // one hour later, for example a start at 10:15:00 giving an end at 11:15:00.
                DateTime on = DateTime.Parse(h.Get<TextBox>("COL_TIME_ON").Text);
                Assert.InRange((DateTime.UtcNow - on).TotalMinutes, -1, 1);
                h.Click("B_Duration_1_Hour");
                Assert.Equal(TimeSpan.FromHours(1), DateTime.Parse(h.Get<TextBox>("COL_TIME_OFF").Text) - DateTime.Parse(h.Get<TextBox>("COL_TIME_ON").Text));

                h.Click("B_Clear_QSO");
                Assert.Equal("", h.Get<TextBox>("COL_CALL").Text);
            }
        }

        [Fact]
        public void MarsOptionsTickedBecomeNotesAndNotesTickTheBoxes()
        {
            using (FormHarness h = OpenLogWithTwoQsos())
            {
                h.Click("B_Edit_QSO");
                CheckBox digital = h.Get<CheckBox>("CK_Digital");
                digital.Checked = true;
                // Setting Checked does not raise the mouse event, so the handler is called by hand
                // with a left click; it writes the option into the notes.
                h.Call("MARS_TAB_LoggingOptionsChanged", digital, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                Assert.Contains("Digital", h.Get<TextBox>("COL_NOTES").Text);
                h.Click("B_Clear_MARS_QSO_Options");
                Assert.False(digital.Checked);
                // Only the notes text is set here, yet the box must be ticked again, so the link
                // runs in both directions.
                h.Get<TextBox>("COL_NOTES").Text = "Digital,";
                Assert.True(h.Get<CheckBox>("CK_Digital").Checked);
            }
        }

        [Fact]
        public void QslButtonsMarkReceivedSentQueuedAndClear()
        {
            using (FormHarness h = OpenLogWithTwoQsos())
            {
                h.Click("B_Edit_QSO");
                h.Click("B_Rcvd");
                // The buttons are expected to write the codes Y, Y and Q, and Clear to empty them.
                Assert.Equal("Y", h.Get<ComboBox>("COL_QSL_RCVD").Text);
                h.Click("B_Sent");
                Assert.Equal("Y", h.Get<ComboBox>("COL_QSL_SENT").Text);
                h.Click("B_QueueLOTW");
                Assert.Equal("Q", h.Get<ComboBox>("COL_LOTW_QSL_SENT").Text);
                h.Click("B_ClearQSL");
                Assert.Equal("", h.Get<ComboBox>("COL_QSL_SENT").Text);
            }
        }

        [Fact]
        public void MasterPrefixFillsTheCountryFromTheDxccDatabase()
        {
            using (FormHarness h = OpenLogWithTwoQsos())
            {
                h.Click("B_Edit_QSO");
                h.Get<TextBox>("COL_CALL").Text = "DL1ABC";
                h.Click("B_MasterPrefix");
                Assert.Equal("230", h.Get<TextBox>("COL_DXCC").Text);
                Assert.Equal("EU", h.Get<TextBox>("COL_CONT").Text);
            }
        }

        [Fact]
        public void StationInfoFillsMyStationForTheQsoDateFromTheConfiguredStationFile()
        {
            using (FormHarness h = OpenLogWithTwoQsos())
            {
                h.Call("MSI_Configure_Station_Click", null, EventArgs.Empty);
                string stations = Path.Combine(h.Dir, "StationDatabase_" + FormHarness.Callsign + ".xlsx");
                // Configuring the station creates a station file named after the current callsign
                // in the test folder.
                Assert.True(File.Exists(stations));
                string table = Globals.ConfigFile.GetParameter("Files", "StationDatabaseTable");
                // The table name comes from the settings and is bracketed. The two rows have
                // ranges that do not overlap, and the current contact's time on falls only inside
                // the second, so its grid square is the one expected.
                Sql(stations, "INSERT INTO [" + table + "] (BEGIN_DATE, END_DATE, STATION_CALLSIGN, MY_GRIDSQUARE) VALUES "
                    + "('2020-01-01 00:00:00', '2022-12-31 00:00:00', 'N0OLD', 'EM00'), ('2023-01-01 00:00:00', '2030-12-31 00:00:00', 'N0CALL', 'FN31')");
                h.Click("B_Edit_QSO");
                h.Click("B_StationInfo");
                Assert.Equal("FN31", h.Get<TextBox>("COL_MY_GRIDSQUARE").Text);
            }
        }

        [Fact]
        public void StationInfoInQslModeWithNoTimeOnSaysSoAndGoesOn()
        {
            using (FormHarness h = FormHarness.Start())
            {
                h.NewLog();
                h.OpenLog();
                h.Call("MSI_Configure_Station_Click", null, EventArgs.Empty);
                h.Click("B_QSL_Mode");
                h.Click("B_New_QSO");
                h.Click("B_StationInfo");
                // In a fresh QSL-mode QSO there is no time on. The message must appear in
                // T_Display, and the test continues without any dialog stopping it.
                Assert.Contains("No Time ON Given in QSL Mode", h.Text("T_Display"));
            }
        }

        [Fact]
        public void StationEquipmentIsOfferedFromTheSettings()
        {
            using (FormHarness h = OpenLogWithTwoQsos())
            {
                // The station list is set after the form started, so it must be read when the
                // button is clicked; the comma-separated value becomes one item per name.
                Globals.ConfigFile.SetParameter("RigStations", "ALL", "Home,Portable");
                h.Click("B_Edit_QSO");
                h.Click("B_ConfigureStation");
                ComboBox stations = h.Get<ComboBox>("CB_SelectStn");
                Assert.True(stations.Visible);
                Assert.Contains("Portable", stations.Items.Cast<object>().Select(o => o.ToString()));

                // Saved with nothing picked, the configuration is stored as empty choices
                h.Click("B_SaveConfiguration");
                Assert.Contains("Succeeded", h.Get<ToolStripItem>("L_Status").Text);
            }
        }

        [Fact]
        public void SearchLogListDeleteKeepsOnlyTheCheckedLogs()
        {
            using (FormHarness h = FormHarness.Start(cfg =>
            {
                cfg.SetParameter("SearchLogs", "LOG1", "/a.mdb");
                cfg.SetParameter("SearchLogs", "LOG2", "/b.mdb");
            }))
            {
                h.Click("B_SearchLogList_Show");
                CheckedListBox list = h.Get<CheckedListBox>("CKLB_SearchLogList");
                Assert.Equal(2, list.Items.Count);
                // Item 1 is the second log. The assertions expect only it to remain in the list,
                // and its old key LOG2 to read empty afterwards.
                list.SetItemChecked(1, true);
                h.Click("B_SearchLogList_Delete");
                Assert.Equal(new object[] { "/b.mdb" }, list.Items.Cast<object>().ToArray());
                Assert.Equal("", Globals.ConfigFile.GetParameter("SearchLogs", "LOG2"));
            }
        }

        [Fact]
        public void SizeWheelLoadsAPresetAndClosingSavesThePlace()
        {
            using (FormHarness h = FormHarness.Start(cfg =>
            {
                cfg.SetParameter("Display", "Form.Width.2", "700");
                cfg.SetParameter("Display", "Form.Height.2", "500");
            }))
            {
                h.Get<NumericUpDown>("TW_SIZE").Value = 2;
                h.Pump(50);
                // Value 2 on the wheel picks the Form.*.2 presets written before start, so the
                // width becomes 700.
                Assert.Equal(700, h.Form.Width);
                h.Form.Location = new System.Drawing.Point(33, 44);
                h.Form.Close();
                h.Pump(50);
                // Closing stores the current size number and the moved location under keys
                // suffixed with that number, so X 33 goes to Form.Location.X.2.
                Assert.Equal("2", Globals.ConfigFile.GetParameter("Display", "CurrentSize"));
                Assert.Equal("33", Globals.ConfigFile.GetParameter("Display", "Form.Location.X.2"));
            }
        }

        [Fact]
        public void CloseDbReturnsToTheStartUpServiceMarsButtonAndSizeWheel()
        {
            using (FormHarness h = FormHarness.Start())
            {
                h.NewLog();
                h.OpenLog();
                h.Click("B_CloseDB");
                Assert.Equal("HAM radio service", h.Text("L_RadioService"));
                Assert.False(h.Get<Button>("B_MARS_Mode").Visible);
                // After closing the log the wheel is expected back on 6.
                Assert.Equal(6, h.Get<NumericUpDown>("TW_SIZE").Value);
            }
        }

        [Fact]
        public void CloseDbAfterTheNumberOfSizesWasSet_KeepsTheWheelOnItsPreset()
        {
            using (FormHarness h = FormHarness.Start())
            {
                h.NewLog();
                h.OpenLog();
                h.Get<NumericUpDown>("TW_SIZE").Value = 3;
                MouseEventArgs rightClick = new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0);
                // Two right-clicks are sent through the handler by hand. After closing, value and
                // maximum are both expected at 4, and the log must still reopen.
                h.Call("TW_SIZE_MouseUp", null, rightClick);
                h.Call("TW_SIZE_MouseUp", null, rightClick);
                h.Click("B_CloseDB");

                NumericUpDown wheel = h.Get<NumericUpDown>("TW_SIZE");
                Assert.Equal(new[] { 4m, 4m }, new[] { wheel.Value, wheel.Maximum });
                h.OpenLog();
                Assert.True(h.Get<bool>("m_OPEN_Mode"));
            }
        }

        [Fact]
        public void QrzLoginDialogStoresTheCredentialsAndRefusesTheDefaults()
        {
            using (FormHarness h = FormHarness.Start())
            {
                string user = "n0call";
                // This is a Windows Forms timer, so its ticks run on the UI thread while the modal
                // dialog's message loop runs. The tick finds the open dialog, fills it and sets
                // DialogResult, which closes the dialog. It stops itself so it answers only once,
                // and the lambda reads user when it fires.
                Timer answer = new Timer { Interval = 100 };
                answer.Tick += (sender, e) =>
                {
                    Dialog_LoginCredentials dialog = Application.OpenForms.OfType<Dialog_LoginCredentials>().FirstOrDefault();
                    if (dialog == null) return;
                    answer.Stop();
                    dialog.UserID = user;
                    dialog.Password = "secret";
                    dialog.DialogResult = DialogResult.OK;
                };
                answer.Start();
                h.Call("MSI_Configure_QRZ_Login_Click", null, EventArgs.Empty);
                Assert.Equal("n0call", Globals.ConfigFile.GetParameter("Credentials", "QRZ.USERID"));

                // The second answer uses the default user ID, which must be refused, leaving the
                // stored ID unchanged.
                user = "myUserID";
                answer.Start();
                h.Call("MSI_Configure_QRZ_Login_Click", null, EventArgs.Empty);
                Assert.Equal("n0call", Globals.ConfigFile.GetParameter("Credentials", "QRZ.USERID"));
            }
        }

        [Fact]
        public void ResetConfigFileTakesTheDefaultsFile()
        {
            using (FormHarness h = FormHarness.Start())
            {
                // The defaults file holds only one [Display] entry.
                File.WriteAllText(Path.Combine(h.Dir, "CalveTix.ini.ini"), "\r\n[Display]\r\nID=Fresh\r\n");
                h.Call("MSI_Configure_ResetConfigFile_Click", null, EventArgs.Empty);
                Assert.Equal("Fresh", Globals.ConfigFile.GetParameter("Display", "ID"));
                // After the reset the [Files] entry is empty, so the settings are replaced by the
                // defaults file, not merged with it.
                Assert.Equal("", Globals.ConfigFile.GetParameter("Files", "EmptyDatabaseHRD5"));
            }
        }

        [Fact]
        public void HelpOpensTheHelpFileInTheBrowser()
        {
            string log = Path.Combine(Path.GetTempPath(), "calvetix_hosts_" + Guid.NewGuid().ToString("N") + ".log");
            // The variable is set before the form starts, and the launched command line is
            // expected to be written to this file. WaitFor polls because the launch happens
            // outside the call.
            Environment.SetEnvironmentVariable("CALVETIX_HOSTS_LOG", log);
            using (FormHarness h = FormHarness.Start())
            {
                h.Call("MainMenu_Help_TopOfHelp");
                Assert.True(h.WaitFor(() => File.Exists(log) && File.ReadAllText(log).Contains("CalveTix.htm")));
                Assert.StartsWith("IExplore.exe", File.ReadAllText(log));

                // Context help (F1) on a field whose page is missing says so
                h.Call("ControlHelpRequested", h.Get<TextBox>("COL_USER_DEFINED_9_2"), new HelpEventArgs(System.Drawing.Point.Empty));
                Assert.Contains("Help File Not Available", h.Get<ToolStripItem>("L_Status").Text);
            }
        }

        static T Field<T>(object o, string name)
        {
            // Reads an instance field of any object by its runtime type only, without walking base
            // types as the harness's Get does. A missing field gives a null FieldInfo and so a
            // NullReferenceException.
            return (T)o.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(o);
        }

        [Fact]
        public void ConfigSectionEditSavesTheEditedSection()
        {
            using (FormHarness h = FormHarness.Start())
            {
                h.Call("MainMenu_Tools_EditConfigSection");
                h.Pump(100);
                // The menu call returns with the selection form still open, and Single requires
                // exactly one. Picking a section opens an editor for it.
                Config_Section_Select_Form select = Application.OpenForms.OfType<Config_Section_Select_Form>().Single();
                ComboBox sections = Field<ComboBox>(select, "CB_Select_Section");
                sections.SelectedIndex = sections.Items.IndexOf("Options");
                h.Pump(100);
                Config_Section_Edit_Form edit = Application.OpenForms.OfType<Config_Section_Edit_Form>().Single();
                // A second editor opened meanwhile leaves the first one saving its own section
                sections.SelectedIndex = sections.Items.IndexOf("URL");
                h.Pump(100);
                TextBox contents = Field<TextBox>(edit, "T_SectionContents");
                // The first editor, opened for Options, is edited after a second one for URL has
                // opened.
                contents.Text = contents.Text.Replace("Editor=notepad.exe", "Editor=wordpad.exe");
                Field<Button>(edit, "B_SAVE").PerformClick();
                h.Pump(100);
                // The Editor value must be changed in Options while Browser keeps its value, so
                // the first editor saved its own section and nothing else.
                Assert.Equal("wordpad.exe", Globals.ConfigFile.GetParameter("Options", "Editor"));
                Assert.Equal("IExplore.exe", Globals.ConfigFile.GetParameter("Options", "Browser"));
            }
        }
    }
}
