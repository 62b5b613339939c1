/*
 * Drives the main form through FormHarness the way a user would, by clicking buttons and typing
 * into bound fields. Each test then checks the in-memory DataSet, the mode labels, the grid and
 * navigator, or the log file itself. Most tests build a log from the template, add QSOs, and
 * confirm the results by saving, shutting the form down and opening the same file in a second
 * form. Some seed rows straight into the file with Schema.SQL_Command before opening it, so they
 * start from known keys and values.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DRADAVAN;
using Xunit;

namespace CalveTix.Tests
{
    /// <summary>QSO entry on a log made from the shipped HRD5 template, through the form's buttons and fields.</summary>
    public class QsoTests
    {
        /// <summary>
        /// Order matters: NewLog registers test.mdb as the log for the harness callsign before the
        /// Open DB handler runs.
        /// </summary>
        static FormHarness OpenNewLog()
        {
            FormHarness h = FormHarness.Start();
            h.NewLog();
            h.OpenLog();
            return h;
        }

        /// <summary>Saves the log, ends the program and opens the log again in a new one.</summary>
        static FormHarness SaveAndReopen(FormHarness h)
        {
            // The filename is read before Dispose shuts the form down. The second harness gets a
            // new folder, so the old log's path is handed to it through the configure callback,
            // which runs before the form is shown.
            h.Click("B_SaveDB");
            string log = h.Get<string>("m_DatabaseFilename");
            h.Dispose();
            h = FormHarness.Start(cfg => cfg.SetParameter("Files", "LOG_" + FormHarness.Callsign, log));
            h.OpenLog();
            return h;
        }

        static TextBox Field(FormHarness h, string name) { return h.Get<TextBox>(name); }

        static string Mode(FormHarness h, string label) { return h.Get<Label>(label).Text; }

        /// <summary>
        /// Only Save QSO is clicked, so the row stays pending in the DataSet until a later Save DB;
        /// the frequency is in hertz, e.g. 14074000 for 14.074 MHz.
        /// </summary>
        static void AddQso(FormHarness h, string call, string freqHz)
        {
            h.Click("B_New_QSO");
            h.Type("COL_CALL", call);
            h.Type("COL_FREQ", freqHz);
            h.Click("B_Save_QSO");
        }

        static DataRow[] Qsos(FormHarness h)
        {
            // Deleted rows stay in the table until their changes are accepted, so they are
            // filtered out; otherwise a deleted but unsaved QSO would still be counted.
            return h.Get<DataSet>("m_DataSet").Tables[0].Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).ToArray();
        }

        [Fact]
        public void TwoQsosSavedTogether_KeepTheirOwnKeys_AndALaterEditReachesTheFile()
        {
            FormHarness h = OpenNewLog();
            try
            {
                AddQso(h, "W1AW", "14074000");
                AddQso(h, "K1JT", "7074000");
                // Both new rows reach the file in one save and must each get their own key; the
                // edit below then applies to the current row, K1JT, the last one added.
                h.Click("B_SaveDB");
                h.Click("B_Edit_QSO");
                h.Type("COL_CALL", "K1JT/P");
                h.Click("B_Save_QSO");

                h = SaveAndReopen(h);
                // The calls are sorted because only the set of saved rows is checked, not their
                // order after reopening.
                Assert.Equal(new[] { "K1JT/P", "W1AW" }, Qsos(h).Select(r => (string)r["COL_CALL"]).OrderBy(c => c).ToArray());
            }
            finally { h.Dispose(); }
        }

        [Fact]
        public void AddFillAndSaveQso_ThenSaveLog_QsoIsThereAfterReopening()
        {
            FormHarness h = OpenNewLog();
            try
            {
                h.Click("B_New_QSO");
                Assert.Equal("EDIT MODE", Mode(h, "L_EditViewMode"));
                h.Type("COL_CALL", "W1AW");
                h.Type("COL_FREQ", "14074000");
                h.Type("COL_RST_SENT", "59");
                h.Click("B_Save_QSO");
                // Save QSO only stores the row in memory: the log is marked CHANGED and the form
                // returns to view mode.
                Assert.Equal("CHANGED", Mode(h, "L_DirtyCleanMode"));
                Assert.Equal("VIEW MODE", Mode(h, "L_EditViewMode"));

                // While the log file can't be opened, Save DB keeps the QSO pending
                string log = h.Get<string>("m_DatabaseFilename");
                File.Move(log, log + ".away");
                h.Click("B_SaveDB");
                Assert.Equal("CHANGED", Mode(h, "L_DirtyCleanMode"));
                File.Move(log + ".away", log);

                h = SaveAndReopen(h);
                DataRow qso = Assert.Single(Qsos(h));
                Assert.Equal("W1AW", qso["COL_CALL"]);
                // The frequency comes back as a double, and the band was filled from it even
                // though it was never typed.
                Assert.Equal(14074000.0, qso["COL_FREQ"]);
                Assert.Equal("20m", qso["COL_BAND"]);
                Assert.Equal("59", qso["COL_RST_SENT"]);
            }
            finally { h.Dispose(); }
        }

        [Fact]
        public void AfterTheMarsTabWasShown_TypedCallAndName_AreSavedAsShown()
        {
            FormHarness h = OpenNewLog();
            try
            {
                // The MARS tab holds copies of both fields (COL_CALL_1, COL_NAME_1), bound to the same columns
                TabControl tabs = h.Get<TabControl>("TAB_Control");
                // The MARS tab is shown once and then left again before New QSO, so its copies
                // have been displayed before any typing starts.
                TabPage first = tabs.SelectedTab;
                tabs.SelectTab("PG_MARS");
                h.Pump(20);
                tabs.SelectedTab = first;
                h.Click("B_New_QSO");
                h.Type("COL_CALL", "CC1CCC");
                h.Type("COL_NAME", "Carl");
                // The copy on the MARS tab already shows the typed call, through the shared
                // column, before Save QSO.
                Assert.Equal("CC1CCC", Field(h, "COL_CALL_1").Text);
                h.Click("B_Save_QSO");

                h = SaveAndReopen(h);
                DataRow qso = Assert.Single(Qsos(h));
                // The reopened row must hold the values typed on the first tab.
                Assert.Equal(new object[] { "CC1CCC", "Carl" }, new[] { qso["COL_CALL"], qso["COL_NAME"] });
            }
            finally { h.Dispose(); }
        }

        [Fact]
        public void NewQsoAfterOneWithAComment_StartsEmptyAndLeavesTheOtherUnchanged()
        {
            using (FormHarness h = FormHarness.Start())
            {
                // The row goes straight into the file with an explicit key before the log is
                // opened, so it loads as an unchanged row that has a QTH.
                Schema.SQL_Command(h.NewLog(), "INSERT INTO TABLE_HRD_CONTACTS_V01 (COL_PRIMARY_KEY, COL_CALL, COL_COMMENT, COL_QTH) VALUES (1, 'W1AW', 'HQ', 'Newington')");
                h.OpenLog();
                h.Click("B_New_QSO");
                Assert.Equal("", Field(h, "COL_QTH").Text);
                h.Click("B_Undo_QSO");

                DataRow qso = Assert.Single(Qsos(h));
                // After Undo drops the new row, the seeded row is still Unchanged and its QTH is
                // shown again.
                Assert.Equal(DataRowState.Unchanged, qso.RowState);
                Assert.Equal("Newington", Field(h, "COL_QTH").Text);
            }
        }

        [Fact]
        public void EditThenUndo_RestoresQso_UndoOfNewQso_DropsIt()
        {
            FormHarness h = OpenNewLog();
            try
            {
                AddQso(h, "W1AW", "14074000");
                // Reopening makes W1AW a row read from the file, so Undo is checked against an
                // Unchanged row.
                h = SaveAndReopen(h);

                h.Click("B_Edit_QSO");
                h.Type("COL_CALL", "K1XX");
                h.Click("B_Undo_QSO");
                Assert.Equal("W1AW", Field(h, "COL_CALL").Text);
                // Undo of an edit restores the text and leaves the row Unchanged, not Modified.
                Assert.Equal(DataRowState.Unchanged, Assert.Single(Qsos(h)).RowState);

                h.Click("B_New_QSO");
                // New QSO adds its row to the table at once, before Save QSO; Undo removes it and
                // returns the form to view mode.
                Assert.Equal(2, Qsos(h).Length);
                h.Click("B_Undo_QSO");
                Assert.Equal("W1AW", Assert.Single(Qsos(h))["COL_CALL"]);
                Assert.Equal("VIEW MODE", Mode(h, "L_EditViewMode"));
            }
            finally { h.Dispose(); }
        }

        [Fact]
        public void UndoLog_AfterAnEditOrANewQso_ShowsTheQsoAsInTheFile()
        {
            using (FormHarness h = FormHarness.Start())
            {
                Schema.SQL_Command(h.NewLog(), "INSERT INTO TABLE_HRD_CONTACTS_V01 (COL_PRIMARY_KEY, COL_CALL, COL_COMMENT) VALUES (1, 'W1AW', 'HQ')");
                h.OpenLog();
                h.Click("B_Edit_QSO");
                h.Type("COL_COMMENT", "edited");
                h.Click("B_Save_QSO");
                h.Click("B_UndoDB");
                Assert.Equal("HQ", Field(h, "COL_COMMENT").Text);

                AddQso(h, "K1XX", "7074000");
                h.Click("B_UndoDB");
                // Undo DB also drops a QSO added since the last Save DB, and the fields show W1AW
                // again.
                Assert.Equal("W1AW", Field(h, "COL_CALL").Text);
            }
        }

        [Fact]
        public void LogStartedEmpty_GridAndNavigatorFollowEachOther()
        {
            using (FormHarness h = OpenNewLog())
            {
                // Edit QSO before the first QSO has no row to edit, and goes on
                h.Click("B_Edit_QSO");
                Assert.Equal("EDIT MODE", Mode(h, "L_EditViewMode"));
                h.Click("B_Save_QSO");

                AddQso(h, "W1AW", "14074000");
                AddQso(h, "K1XX", "7074000");
                DataGrid grid = h.Get<DataGrid>("m_DataGrid");
                BindingSource source = h.Get<BindingNavigator>("BN_QSO").BindingSource;
                Assert.Equal(1, source.Position);
                Assert.Equal(1, grid.CurrentRowIndex);

                // Moving the grid's current cell to row 0 must move the navigator's position and
                // the bound fields along with it.
                grid.CurrentCell = new DataGridCell(0, 0);
                Assert.Equal(0, source.Position);
                Assert.Equal("W1AW", Field(h, "COL_CALL").Text);
            }
        }

        [Fact]
        public void CloseLog_OfOneQsoLeftByDeletingTheLast_Closes()
        {
            using (FormHarness h = FormHarness.Start())
            {
                string log = h.NewLog();
                Schema.SQL_Command(log, "INSERT INTO TABLE_HRD_CONTACTS_V01 (COL_PRIMARY_KEY, COL_CALL) VALUES (1, 'W1AW')");
                Schema.SQL_Command(log, "INSERT INTO TABLE_HRD_CONTACTS_V01 (COL_PRIMARY_KEY, COL_CALL) VALUES (2, 'K1XX')");
                h.OpenLog();
                // One of the two seeded rows is deleted through the navigator button, which leaves
                // one QSO.
                h.Get<ToolStripButton>("BN_QSO_DeleteQSO").PerformClick();
                Assert.Single(Qsos(h));

                // A pressed Close DB has the focus, which Mono hands on as the old controls are cleared
                h.Get<Button>("B_CloseDB").Focus();
                h.Click("B_CloseDB");
                Assert.Equal("CLOSED", Mode(h, "L_OpenClosedMode"));
            }
        }

        [Fact]
        public void DeleteQso_OnlyThatQsoIsGoneAfterSavingAndReopening()
        {
            FormHarness h = OpenNewLog();
            try
            {
                // Three QSOs added in one session and saved; the last one is deleted
                AddQso(h, "W1AW", "14074000");
                AddQso(h, "K1XX", "7074000");
                AddQso(h, "N2YY", "3573000");
                h.Click("B_SaveDB");

                // The current row is N2YY, the last one added, so that is the row deleted.
                h.Get<ToolStripButton>("BN_QSO_DeleteQSO").PerformClick();
                h.Pump(50);
                Assert.Equal("CHANGED", Mode(h, "L_DirtyCleanMode"));
                h = SaveAndReopen(h);
                // Unlike the two-QSO test, this comparison keeps order: the remaining rows stay in
                // the order they were added.
                Assert.Equal(new[] { "W1AW", "K1XX" }, Qsos(h).Select(r => r["COL_CALL"].ToString()).ToArray());
            }
            finally { h.Dispose(); }
        }

        [Fact]
        public void DeleteLastQso_GridFollowsTheNavigator_AndMovesOn()
        {
            using (FormHarness h = FormHarness.Start())
            {
                string log = h.NewLog();
                foreach (string qso in new[] { "1, 'DL1ABC'", "2, 'JA1XYZ'", "3, 'VK2DEF'" })
                    Schema.SQL_Command(log, "INSERT INTO TABLE_HRD_CONTACTS_V01 (COL_PRIMARY_KEY, COL_CALL) VALUES (" + qso + ")");
                h.OpenLog();
                BindingNavigator navigator = h.Get<BindingNavigator>("BN_QSO");
                // This moves to VK2DEF, the third row, before it is deleted.
                navigator.MoveLastItem.PerformClick();
                h.Get<ToolStripButton>("BN_QSO_DeleteQSO").PerformClick();
                h.Pump(50);
                // After the delete, the grid's current row is index 1, the new last row, which
                // matches the navigator.
                Assert.Equal(1, h.Get<DataGrid>("m_DataGrid").CurrentRowIndex);

                navigator.MoveFirstItem.PerformClick();
                Assert.Equal(0, h.Get<DataGrid>("m_DataGrid").CurrentRowIndex);
                Assert.Equal("DL1ABC", Field(h, "COL_CALL").Text);
            }
        }

        [Fact]
        public void QsoAddedAfterDeletingTheHighestKey_IsSavedAndKept()
        {
            using (FormHarness h = OpenNewLog())
            {
                AddQso(h, "W1AW", "14074000");
                AddQso(h, "K1XX", "7074000");
                h.Click("B_SaveDB");
                // This deletes K1XX, the current row, which holds the highest key; the QSO added
                // next must still be saved and kept.
                h.Get<ToolStripButton>("BN_QSO_DeleteQSO").PerformClick();
                AddQso(h, "ZL3GHI", "14074000");
                h.Click("B_SaveDB");
                h.Click("B_Edit_QSO");
                h.Type("COL_NAME", "Bob");
                h.Click("B_Save_QSO");
                h.Click("B_SaveDB");

                // A saved delete is not among the changes Undo DB takes back
                h.Click("B_Edit_QSO");
                h.Type("COL_NAME", "Al");
                h.Click("B_Save_QSO");
                h.Click("B_UndoDB");
                Assert.Equal(new[] { "W1AW", "ZL3GHI" }, Qsos(h).Select(r => r["COL_CALL"].ToString()).ToArray());

                DataRow[] saved = FormHarness.SavedQsos(h.Get<string>("m_DatabaseFilename"));
                // Trim handles rows with no name: "W1AW" + " " + DBNull gives "W1AW ", which trims
                // to "W1AW". ZL3GHI keeps the saved Bob, not the undone Al.
                Assert.Equal(new[] { "W1AW", "ZL3GHI Bob" }, saved.Select(r => (r["COL_CALL"] + " " + r["COL_NAME"]).Trim()).ToArray());
            }
        }

        [Fact]
        public void TypedFrequencyOrBand_TheOtherFieldsFollow()
        {
            using (FormHarness h = OpenNewLog())
            {
                h.Click("B_New_QSO");
                // Typing the hertz value fills in the MHz field with six decimals and the band at
                // once: 14074000 gives 14.074000 and 20m.
                h.Type("COL_FREQ", "14074000");
                Assert.Equal("14.074000", Field(h, "COL_FREQ_MHZ").Text);
                Assert.Equal("20m", Field(h, "COL_BAND").Text);

                h.Type("COL_FREQ_MHZ", "7.074");
                // The MHz field takes effect on Leave, so the handler is called directly: 7.074
                // MHz becomes 7074000 Hz and band 40m.
                h.Call("COL_FREQ_MHZ_Leave", null, EventArgs.Empty);
                Assert.Equal("7074000", Field(h, "COL_FREQ").Text);
                Assert.Equal("40m", Field(h, "COL_BAND").Text);

                h.Type("COL_BAND", "80m");
                // The band field takes effect on Return: 80m sets 3573000 Hz, 3.573000 MHz and
                // mode SSB.
                h.Call("COL_BAND_KeyUp", null, new KeyEventArgs(Keys.Return));
                Assert.Equal("3573000", Field(h, "COL_FREQ").Text);
                Assert.Equal("3.573000", Field(h, "COL_FREQ_MHZ").Text);
                Assert.Equal("SSB", Field(h, "COL_MODE").Text);

                // A field only passed through, or cleared (off-air activity), changes nothing else
                Field(h, "COL_BAND").Text = "20m";
                h.Call("COL_BAND_Leave", null, EventArgs.Empty);
                Assert.Equal("3573000", Field(h, "COL_FREQ").Text);
                Field(h, "COL_FREQ").Text = "";
                Assert.Equal("20m", Field(h, "COL_BAND").Text);
            }
        }

        [Fact]
        public void ChangeStationCallsign_BecomesCurrentAndPicksItsLog()
        {
            // A log is registered for K1ABC before the form is shown; the path is only compared,
            // never opened.
            using (FormHarness h = FormHarness.Start(cfg => cfg.SetParameter("Files", "LOG_K1ABC", "/k1abc.mdb")))
            {
                Field(h, "COL_STATION_CALLSIGN").Text = "K1ABC";
                h.Call("COL_STATION_CALLSIGN_Leave", null, EventArgs.Empty);

                // Leaving the station callsign field makes K1ABC the current callsign in the
                // settings, switches the form's log to K1ABC's entry and shows that entry on the
                // label.
                Assert.Equal("K1ABC", Globals.ConfigFile.GetParameter("BehaviorModes", "Current_HAM_Callsign"));
                Assert.Equal("/k1abc.mdb", h.Get<string>("m_DatabaseFilename"));
                Assert.Equal("Log Filename=/k1abc.mdb", h.Get<Label>("L_LogFilename").Text);
            }
        }

        [Fact]
        public void AutoFill_FillsTimeMyStationRigReportAndCountry()
        {
            using (FormHarness h = OpenNewLog())
            {
                // A station database is made from the template and given one N0CALL row whose date
                // range covers today. It is registered for the harness callsign in the same
                // leading-slash, folder-relative form that Dir plus the value reads back.
                string stations = Path.Combine(h.Dir, "stations.db");
                File.Copy(h.Dir + Globals.ConfigFile.GetParameter("Files", "EmptyStationDatabase").Replace('\\', '/'), stations);
                Schema.SQL_Command(stations, "INSERT INTO Station (BEGIN_DATE, END_DATE, STATION_CALLSIGN, MY_GRIDSQUARE) VALUES ('2020-01-01 00:00:00', '2099-12-31 00:00:00', 'N0CALL', 'FN31')");
                Globals.ConfigFile.SetParameter("Files", "StationDatabase_" + FormHarness.Callsign, "/stations.db");
                // The rig values are set by reflection: the frequency is an instance field that
                // holds a long, and the emission mode is a static field.
                typeof(LogEdit_Form).GetField("m_XCVR_TX_FrequencyHz").SetValue(h.Form, 14074000L);
                typeof(LogEdit_Form).GetField("m_XCVR_EmissionMode").SetValue(null, "USB");

                h.Click("B_New_QSO");
                h.Type("COL_CALL", "W1AW");
                h.Click("B_AutoFill");
                // The mode is static, so it is cleared right after Auto Fill to keep it from
                // reaching other tests in the same process.
                typeof(LogEdit_Form).GetField("m_XCVR_EmissionMode").SetValue(null, "");

                // Only the UTC date part of the filled time is compared, so the time of the click
                // doesn't matter.
                Assert.Equal(DateTime.UtcNow.ToString("yyyy-MM-dd"), Field(h, "COL_TIME_ON").Text.Substring(0, 10));
                Assert.Equal("N0CALL", Field(h, "COL_STATION_CALLSIGN").Text);
                Assert.Equal("FN31", Field(h, "COL_MY_GRIDSQUARE").Text);
                Assert.Equal("14074000", Field(h, "COL_FREQ").Text);
                // The rig's USB is logged as SSB, with a 59 report and the country for W1AW.
                Assert.Equal("SSB", Field(h, "COL_MODE").Text);
                Assert.Equal("59", Field(h, "COL_RST_SENT").Text);
                Assert.Equal("United States of America", Field(h, "COL_COUNTRY").Text);
            }
        }

        [Fact]
        public void SearchLogsForCallsign_ListsItsQsosInColumns()
        {
            using (FormHarness h = OpenNewLog())
            {
                AddQso(h, "W1AW", "14074000");
                AddQso(h, "K1XX", "7074000");
                h.Click("B_SaveDB");
                Globals.ConfigFile.SetParameter("SearchLogs", "LOG1", h.Get<string>("m_DatabaseFilename"));
                // The saved log is registered as a search log, and the list that the search reads
                // is reloaded.
                h.Call("LoadSearchLogList");

                Field(h, "COL_CALL").Text = "W1AW";
                h.Click("B_Search");
                string[] lines = h.Get<TextBox>("T_QueryDisplay").Lines;
                Assert.StartsWith("Call=W1AW,", lines[0]);
                int heading = Array.FindIndex(lines, l => l.StartsWith("Time ON"));
                // Exactly one non-empty line follows the heading: W1AW's QSO, not K1XX's.
                string qso = Assert.Single(lines.Skip(heading + 1), l => l.Length > 0);
                // Freq Hz is right-aligned: the value ends in the same column as its heading.
                Assert.Equal(lines[heading].IndexOf("Freq Hz") + "Freq Hz".Length, qso.IndexOf("14074000") + "14074000".Length);
                // Band is left-aligned: 20m starts in the same column as its heading.
                Assert.Equal(lines[heading].IndexOf("Band"), qso.IndexOf("20m"));
            }
        }
    }
}
