using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DRADAVAN;
using Xunit;

namespace CalveTix.Tests
{
    /// <summary>QSO entry on a log made from the shipped HRD5 template, through the form's buttons and fields.</summary>
    public class QsoTests
    {
        static FormHarness OpenNewLog()
        {
            FormHarness h = FormHarness.Start();
            h.NewLog();
            h.OpenLog();
            return h;
        }

        static TextBox Field(FormHarness h, string name) { return h.Get<TextBox>(name); }

        static DataTable Log(FormHarness h) { return h.Get<DataSet>("m_DataSet").Tables[0]; }

        /// <summary>A user typing into a field (Modified is what typing sets).</summary>
        static void Type(FormHarness h, string name, string text)
        {
            Field(h, name).Text = text;
            Field(h, name).Modified = true;
        }

        static void AddQso(FormHarness h, string call, string freqHz)
        {
            h.Click("B_New_QSO");
            Type(h, "COL_CALL", call);
            Type(h, "COL_FREQ", freqHz);
            h.Click("B_Save_QSO");
        }

        static string[] Calls(FormHarness h)
        {
            return Log(h).Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).Select(r => r["COL_CALL"].ToString()).ToArray();
        }

        static void SaveAndReopen(FormHarness h)
        {
            h.Click("B_SaveDB");
            h.Click("B_CloseDB");
            h.OpenLog();
        }

        [Fact]
        public void AddFillAndSaveQso_ThenSaveLog_QsoIsThereAfterReopening()
        {
            using (FormHarness h = OpenNewLog())
            {
                h.Click("B_New_QSO");
                Assert.Equal("EDIT MODE", h.Get<Label>("L_EditViewMode").Text);
                Type(h, "COL_CALL", "W1AW");
                Type(h, "COL_FREQ", "14074000");
                Type(h, "COL_RST_SENT", "59");
                h.Click("B_Save_QSO");
                Assert.Equal("CHANGED", h.Get<Label>("L_DirtyCleanMode").Text);
                Assert.Equal("VIEW MODE", h.Get<Label>("L_EditViewMode").Text);

                SaveAndReopen(h);
                DataRow row = Log(h).Rows[Log(h).Rows.Count - 1];
                Assert.Equal("W1AW", row["COL_CALL"].ToString());
                Assert.Equal(14074000L, Convert.ToInt64(row["COL_FREQ"]));
                Assert.Equal("59", row["COL_RST_SENT"].ToString());
                Assert.Equal("UNCHANGED", h.Get<Label>("L_DirtyCleanMode").Text);
            }
        }

        [Fact]
        public void EditThenUndo_RestoresQso_UndoOfNewQso_DropsIt()
        {
            using (FormHarness h = OpenNewLog())
            {
                AddQso(h, "W1AW", "14074000");
                SaveAndReopen(h);
                int count = Log(h).Rows.Count;

                h.Click("B_Edit_QSO");
                Type(h, "COL_CALL", "K1XX");
                h.Click("B_Undo_QSO");
                Assert.Equal("W1AW", Field(h, "COL_CALL").Text);
                Assert.Equal(new[] { "W1AW" }, Calls(h));
                Assert.Equal(DataRowState.Unchanged, Log(h).Rows[count - 1].RowState);

                h.Click("B_New_QSO");
                Assert.Equal(count + 1, Log(h).Rows.Count);
                h.Click("B_Undo_QSO");
                Assert.Equal(count, Log(h).Rows.Count);
                Assert.Equal("VIEW MODE", h.Get<Label>("L_EditViewMode").Text);
            }
        }

        [Fact]
        public void DeleteQso_OnlyThatQsoIsGoneAfterSavingAndReopening()
        {
            using (FormHarness h = OpenNewLog())
            {
                // Two QSOs added in one session: the keys the log file gives them must match the rows
                AddQso(h, "W1AW", "14074000");
                AddQso(h, "K1XX", "7074000");
                SaveAndReopen(h);
                AddQso(h, "N2YY", "3573000");
                h.Click("B_SaveDB");

                h.Get<ToolStripButton>("BN_QSO_DeleteQSO").PerformClick();
                h.Pump(50);
                Assert.Equal("CHANGED", h.Get<Label>("L_DirtyCleanMode").Text);
                SaveAndReopen(h);
                Assert.Equal(new[] { "W1AW", "K1XX" }, Calls(h).OrderByDescending(c => c).ToArray());
            }
        }

        [Fact]
        public void TypedFrequencyOrBand_TheOtherFieldsFollow()
        {
            using (FormHarness h = OpenNewLog())
            {
                h.Click("B_New_QSO");
                Type(h, "COL_FREQ", "14074000");
                Assert.Equal("14.074000", Field(h, "COL_FREQ_MHZ").Text);
                string band20 = Field(h, "COL_BAND").Text;
                Assert.NotEqual("", band20);
                Assert.Equal(band20, Field(h, "COL_BAND_1").Text);

                Type(h, "COL_FREQ_MHZ", "7.074");
                h.Call("COL_FREQ_MHZ_Leave", null, EventArgs.Empty);
                Assert.Equal("7074000", Field(h, "COL_FREQ").Text);
                Assert.NotEqual(band20, Field(h, "COL_BAND").Text);

                Type(h, "COL_BAND", band20);
                h.Call("COL_BAND_KeyUp", null, new KeyEventArgs(Keys.Return));
                Assert.StartsWith("14", Field(h, "COL_FREQ").Text);
                Assert.Equal(band20, Field(h, "COL_BAND").Text);

                // Fields cleared (off-air activity) or only passed through change nothing
                Field(h, "COL_FREQ").Text = "";
                Assert.Equal("", Field(h, "COL_FREQ_MHZ").Text);
                Assert.Equal(band20, Field(h, "COL_BAND").Text);
                h.Call("COL_BAND_Leave", null, EventArgs.Empty);
                Assert.Equal("", Field(h, "COL_FREQ").Text);
            }
        }

        [Fact]
        public void ChangeStationCallsign_BecomesCurrentAndPicksItsLog()
        {
            using (FormHarness h = FormHarness.Start())
            {
                Globals.ConfigFile.SetParameter("Files", "LOG_K1ABC", h.Dir + "/k1abc.mdb");
                Field(h, "COL_STATION_CALLSIGN").Text = "K1ABC";
                h.Call("COL_STATION_CALLSIGN_Leave", null, EventArgs.Empty);

                Assert.Equal("K1ABC", Globals.ConfigFile.GetParameter("BehaviorModes", "Current_HAM_Callsign"));
                Assert.Equal(h.Dir + "/k1abc.mdb", h.Get<string>("m_DatabaseFilename"));
                Assert.Contains("k1abc.mdb", h.Get<Label>("L_LogFilename").Text);
            }
        }

        [Fact]
        public void AutoFill_FillsTimeStationRigReportAndCountry()
        {
            using (FormHarness h = OpenNewLog())
            {
                h.Click("B_New_QSO");
                Type(h, "COL_CALL", "W1AW");
                typeof(LogEdit_Form).GetField("m_XCVR_TX_FrequencyHz").SetValue(h.Form, 14074000L);
                typeof(LogEdit_Form).GetField("m_XCVR_EmissionMode").SetValue(null, "USB");
                h.Click("B_AutoFill");
                typeof(LogEdit_Form).GetField("m_XCVR_EmissionMode").SetValue(null, "");

                Assert.Equal(DateTime.UtcNow.ToString("yyyy-MM-dd"), Field(h, "COL_TIME_ON").Text.Substring(0, 10));
                Assert.Equal(FormHarness.Callsign, Field(h, "COL_STATION_CALLSIGN").Text);
                Assert.Equal("14074000", Field(h, "COL_FREQ").Text);
                Assert.Equal("59", Field(h, "COL_RST_SENT").Text);
                Assert.NotEqual("", Field(h, "COL_COUNTRY").Text);
            }
        }

        [Fact]
        public void SearchLogsForCallsign_ListsItsQsos()
        {
            using (FormHarness h = OpenNewLog())
            {
                AddQso(h, "W1AW", "14074000");
                AddQso(h, "K1XX", "7074000");
                h.Click("B_SaveDB");
                Globals.ConfigFile.SetParameter("SearchLogs", "LOG1", h.Get<string>("m_DatabaseFilename"));
                h.Call("LoadSearchLogList");

                Field(h, "COL_CALL").Text = "W1AW";
                h.Click("B_Search");
                string[] lines = h.Get<TextBox>("T_QueryDisplay").Lines;
                Assert.Contains("Call=W1AW", lines[0]);
                int heading = Array.FindIndex(lines, l => l.StartsWith("Time ON"));
                Assert.Contains("14074000", lines[heading + 1]);
                Assert.Equal(lines[heading].IndexOf("Freq Hz") + 7, lines[heading + 1].IndexOf("14074000") + 8);
                Assert.Single(lines.Skip(heading + 1).Where(l => l.Length > 0));
            }
        }
    }
}
