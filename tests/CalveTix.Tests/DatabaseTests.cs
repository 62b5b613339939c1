/*
 * Exercises the DRADAVAN log and lookup routines directly, without the form, on a temporary copy
 * of the shipped CalveTix.ini and Data/ folder made for each test instance. The field initializer
 * builds that copy and repoints the static Globals settings at it, so every [Files] path the tests
 * read resolves inside the copy. Load and Save pass one DataSet through Adapter in a read, change,
 * write cycle. NewLog builds an HRD5 log from the template and adds each contact in its own cycle.
 * InCulture swaps the thread culture around one step to check that numbers and dates keep their
 * value under other formats.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using DRADAVAN;
using Xunit;

namespace CalveTix.Tests
{
    /// <summary>The log and lookup jobs through DRADAVAN, on copies of the shipped settings and data files.</summary>
    public class DatabaseTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own folder; Globals is
        /// static, so it points at whichever folder was made last.
        /// </summary>
        private readonly string m_Dir = NewFolder();

        /// <summary>A folder holding a copy of the shipped settings and Data/, made the program's folder.</summary>
        internal static string NewFolder()
        {
            string dir = FormHarness.NewFolder();
            // Both static settings are replaced before any library call, because Setting and the
            // lookups below build their paths from ConfigFileDirectory and the [Files] entries of
            // ConfigFile.
            Globals.ConfigFileDirectory = dir;
            Globals.ConfigFile = new IniConfigFile(Path.Combine(dir, "CalveTix.ini"));
            return dir;
        }

        /// <summary>A [Files] path, joined as the code joins it.</summary>
        private static string Setting(string key) { return Globals.ConfigFileDirectory + "\\" + Globals.ConfigFile.GetParameter("Files", key); }

        private DataTable Load(string log)
        {
            string result = "";
            DataSet ds = null;
            Assert.Equal(DatabaseError.OK, Adapter.Load_DataSet_From_Database(ref result, ref ds, log));
            DataTable t = ds.Tables[0];
            // Column 0 becomes the key. The tests' Rows.Add(0) puts 0 into that column, so a
            // loaded table takes at most one such new row; a second one would break the key's
            // uniqueness.
            t.PrimaryKey = new[] { t.Columns[0] };
            return t;
        }

        /// <summary>
        /// Returns the error code instead of asserting, so a test can expect a failed save, as the
        /// key clash below does. The DataSet written is the one that owns the table.
        /// </summary>
        private static DatabaseError Save(string log, DataTable t)
        {
            string result = "";
            DataSet ds = t.DataSet;
            return Adapter.Save_DataSet_to_Database(ref result, ref ds, log);
        }

        /// <summary>Runs a step on a machine set to the given culture.</summary>
        private static void InCulture(string name, Action step)
        {
            // The previous culture is kept so the finally block can restore it even when an
            // assertion inside the step throws.
            CultureInfo was = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
            try { step(); }
            finally { Thread.CurrentThread.CurrentCulture = was; }
        }

        /// <summary>A new log from the template holding the given (call, name, time on, band) contacts.</summary>
        private string NewLog(params object[][] contacts)
        {
            // Every call in one test uses the same path, so a second NewLog relies on
            // Create_EmptyLog_HRD5 succeeding over the first file, as the assertion requires.
            string log = Path.Combine(m_Dir, "log.mdb");
            Assert.True(LogManager.Create_EmptyLog_HRD5(log));
            foreach (object[] c in contacts)
            {
                // Each contact gets its own load and save, so the single Rows.Add(0) never meets
                // another new row with key 0. Fields come in the order call, name, time on, band.
                DataTable t = Load(log);
                DataRow r = t.Rows.Add(0);
                r["COL_CALL"] = c[0]; r["COL_NAME"] = c[1]; r["COL_TIME_ON"] = c[2]; r["COL_BAND"] = c[3];
                Save(log, t);
            }
            return log;
        }

        [Fact]
        public void NewLog_FromTemplate_IsHRD5()
        {
            string log = NewLog();
            Assert.Equal(LogType.HRD5, LogManager.Get_LogType(log));
            Assert.Equal("TABLE_HRD_CONTACTS_V01", Load(log).TableName);

            // A database that SQL can't create leaves no file behind
            string result = "";
            string made = Path.Combine(m_Dir, "made.mdb");
            Assert.NotEqual(DatabaseError.OK, Schema.Create_EmptyDatabase_SQL_DDL(ref result, made));
            Assert.False(File.Exists(made));
        }

        [Fact]
        public void SavedRows_AddedChangedAndDeleted_ReopenWithEveryValueIntact()
        {
            string log = NewLog();
            DataTable t = Load(log);
            DataRow a = t.NewRow();
            // The first row carries one value of each kind the log stores: text with an
            // apostrophe, which would end a quoted SQL string, a whole and a fractional double, a
            // date with seconds and a boolean. Its key is set to 0 by hand.
            a["COL_PRIMARY_KEY"] = 0; a["COL_CALL"] = "W1AW"; a["COL_NAME"] = "O'Neil"; a["COL_FREQ"] = 14074000.0;
            a["COL_LAT"] = 41.714775; a["COL_TIME_ON"] = new DateTime(2024, 5, 6, 7, 8, 9); a["COL_SWL"] = true;
            t.Rows.Add(a);
            Save(log, t);
            t = Load(log);
            t.Rows.Add(0)["COL_CALL"] = "DL1ABC";
            Save(log, t);

            t = Load(log);
            Assert.Equal(2, t.Rows.Count);
            a = t.Rows[0];
            // One save now carries both a changed row, with a new date and two flipped booleans,
            // and a deleted row, so both kinds must be written in the same pass.
            a["COL_NAME"] = "Hiram"; a["COL_QSLSDATE"] = new DateTime(2024, 6, 1); a["COL_SWL"] = false; a["COL_FORCE_INIT"] = true;
            t.Rows[1].Delete();
            Save(log, t);

            a = Load(log).Rows[0];
            Assert.Equal(1, a.Table.Rows.Count);
            Assert.Equal("W1AW", a["COL_CALL"]);
            Assert.Equal("Hiram", a["COL_NAME"]);
            Assert.Equal(14074000.0, a["COL_FREQ"]);
            Assert.Equal(41.714775, a["COL_LAT"]);
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), a["COL_TIME_ON"]);
            Assert.Equal(new DateTime(2024, 6, 1), a["COL_QSLSDATE"]);
            Assert.Equal(false, a["COL_SWL"]);
            Assert.Equal(true, a["COL_FORCE_INIT"]);
            Assert.Equal(DBNull.Value, a["COL_QTH"]);

            // A QSO whose key another program has taken meanwhile is reported and stays pending, then goes in
            t = Load(log);
            // The row goes in through SQL, outside t, with the key just after the surviving row's:
            // a surviving key of 5 gives 6, the key the pending row is expected to collide with.
            // The first save fails. The row stays Added, so the same table can be saved again
            // without a reload.
            Schema.SQL_Command(log, "INSERT INTO TABLE_HRD_CONTACTS_V01 (COL_PRIMARY_KEY, COL_CALL) VALUES (" + (Convert.ToInt32(a["COL_PRIMARY_KEY"]) + 1) + ", 'K1JT')");
            DataRow b = t.Rows.Add(0);
            b["COL_CALL"] = "JA1XYZ";
            Assert.NotEqual(DatabaseError.OK, Save(log, t));
            Assert.Equal(DataRowState.Added, b.RowState);
            Assert.Equal(DatabaseError.OK, Save(log, t));

            // On a machine with a decimal comma, a fraction is saved as the number it is
            InCulture("de-DE", () =>
            {
                t = Load(log);
                // Under de-DE, 1234.5 formats as "1234,5"; the read-back below checks the stored
                // number, not its text.
                t.Rows.Add(0)["COL_DISTANCE"] = 1234.5;
                Assert.Equal(DatabaseError.OK, Save(log, t));
            });
            DataRow[] rows = Load(log).Rows.Cast<DataRow>().ToArray();
            // OfType<string> drops the DBNull call of the distance-only row, and the sort makes
            // the check independent of row order. The three calls are the surviving one, the one
            // inserted by SQL and the retried one.
            Assert.Equal(new[] { "JA1XYZ", "K1JT", "W1AW" }, rows.Select(r => r["COL_CALL"]).OfType<string>().OrderBy(c => c));
            Assert.Contains(1234.5, rows.Select(r => r["COL_DISTANCE"]));
        }

        [Fact]
        public void MarsLists_SelectRecentContactsByBand()
        {
            DateTime now = DateTime.UtcNow;
            // The contacts are one hour, two hours and three days old. With a one-day lookback the
            // third falls outside; the first two differ only in band, empty or 40m.
            string log = NewLog(new object[] { "NNN0ABC", "NCS1", now.AddHours(-1), "" }, new object[] { "AAA1XYZ", "NCS2", now.AddHours(-2), "40m" },
                                new object[] { "AAA2OLD", "NCS3", now.AddDays(-3), "40m" });
            string result = "";
            TimeSpan day = TimeSpan.FromDays(1);
            Assert.Equal(new ArrayList { "NCS1", "NCS2" }, LogManager.Get_NCS_Callsign_List(ref result, log, day));
            Assert.Equal(new ArrayList { "AAA1XYZ" }, LogManager.Get_NET_Designator_List(ref result, log, day));
            Assert.Equal(new ArrayList { "NNN0ABC" }, LogManager.Get_OFF_AIR_Activity_List(ref result, log, day));

            // On a day-first machine the cut-off stays the date it is: 2 March, not 3 February
            DateTime cutOff = new DateTime(now.Year - 1, 3, 2);
            // Both contacts are in the previous year, one before the cut-off and one after it, so
            // the test holds whenever it runs. A cut-off read with day and month swapped would
            // fall before both, and both names would be listed.
            log = NewLog(new object[] { "W1FEB", "NCS4", new DateTime(now.Year - 1, 2, 20), "40m" }, new object[] { "W1MAR", "NCS5", new DateTime(now.Year - 1, 3, 20), "40m" });
            InCulture("en-GB", () => Assert.Equal(new ArrayList { "NCS5" }, LogManager.Get_NCS_Callsign_List(ref result, log, DateTime.UtcNow - cutOff)));
        }

        [Fact]
        public void SearchByCallsign_FindsItsContactsNewestFirst()
        {
            string log = NewLog(new object[] { "W1AW", "A", new DateTime(2024, 1, 1), "20m" }, new object[] { "K1ABC", "B", new DateTime(2024, 1, 2), "20m" },
                                new object[] { "W1AW", "C", new DateTime(2024, 1, 3), "40m" });
            string messages = "";
            DataTable t = new DataTable();
            // The query text is run as given, so the result keeps its WHERE filter and ORDER BY;
            // the later of the two matching contacts must come first.
            string query = "SELECT * FROM TABLE_HRD_CONTACTS_V01 WHERE COL_CALL = 'W1AW' ORDER BY COL_TIME_ON DESC";
            Assert.Equal(DatabaseError.OK, Adapter.Load_DataTable(ref messages, ref t, log, "TABLE_HRD_CONTACTS_V01", query));
            Assert.Equal(new[] { "C", "A" }, new[] { t.Rows[0]["COL_NAME"], t.Rows[1]["COL_NAME"] });
        }

        [Fact]
        public void DxccLookup_GivesEntityOfLongestPrefix()
        {
            DXCC_DatabaseInfo info = new DXCC_DatabaseInfo();
            // The path is joined without a separator, unlike Setting, so the DXCC_Database entry
            // must itself begin with one.
            string db = Globals.ConfigFileDirectory + Globals.ConfigFile.GetParameter("Files", "DXCC_Database");
            Assert.Equal(AppErrorCode.APP_OK, LocationManager.CalculateCountryInfoFromCallsign(ref info, db, "W1AW/4"));
            Assert.Equal(new[] { "291", "K", "United States of America", "New England", "NA", "5", "8" },
                new[] { info.m_CountryCode, info.m_CountryPrefix, info.m_DXCCname, info.m_Location, info.m_Continent, info.m_CQZone, info.m_ITUZone });
            LocationManager.CalculateCountryInfoFromCallsign(ref info, db, "JA1XYZ");
            Assert.Equal(new[] { "339", "JA", "AS-007" }, new[] { info.m_CountryCode, info.m_CountryPrefix, info.m_IOTA });
            // A mobile station is where its call is, not in England (M)
            LocationManager.CalculateCountryInfoFromCallsign(ref info, db, "DL1ABC/M");
            Assert.Equal("DL", info.m_CountryPrefix);
        }

        [Fact]
        public void FrequencyAndEmissionLookups_GiveBandDialAndMode()
        {
            string result = "";
            // 14074000 Hz falls in the 20m range of the band data. 14350000 is expected to fall
            // outside every range and gives an empty string.
            Assert.Equal("20m", LogManager.GetFrequencyDesignator(ref result, 14074000));
            Assert.Equal("", LogManager.GetFrequencyDesignator(ref result, 14350000));
            Assert.Equal("7074000", LogManager.GetDialFrequency(ref result, "40M"));
            Assert.Equal("USB", LogManager.GetDialMode(ref result, "40m"));
            string emissions = Setting("EmissionDatabase");
            // The arguments are the file, a table named in [Files], the column to match, the value
            // to find and the column whose value comes back.
            Assert.Equal("LSB", Adapter.Get_Value_From_Database(emissions, Globals.ConfigFile.GetParameter("Files", "TransceiverEmissionTable"), "RigEmission", "LSB", "SubMode"));
            Assert.Equal("PSK", Adapter.Get_Value_From_Database(emissions, Globals.ConfigFile.GetParameter("Files", "FLDIGI_ModemTable"), "FLDIGI_Modem", "BPSK31", "Mode"));
        }

        [Fact]
        public void StationLookup_FindsTheRowValidOnTheDate()
        {
            string db = Path.Combine(m_Dir, "station.db");
            File.Copy(Setting("EmptyStationDatabase"), db);
            Schema.SQL_Command(db, "INSERT INTO Station (BEGIN_DATE, END_DATE, STATION_CALLSIGN) VALUES (#2020-01-01#, #2029-12-31#, 'N0CALL')");

            string result = "";
            DataRow row = null;
            string table = Globals.ConfigFile.GetParameter("Files", "StationDatabaseTable");
            Assert.Equal(DatabaseError.OK, LogManager.GetStationInfo(ref result, ref row, "HAM", "2024-05-06 07:08:09", db, table, "N0CALL"));
            Assert.Equal("N0CALL", row["STATION_CALLSIGN"]);
            Assert.Equal(DatabaseError.QueryError, LogManager.GetStationInfo(ref result, ref row, "HAM", "2030-01-01", db, table, "N0CALL"));

            // On a day-first machine the date stays the one given: 6 May, not 5 June
            Schema.SQL_Command(db, "INSERT INTO Station (BEGIN_DATE, END_DATE, STATION_CALLSIGN) VALUES (#2031-05-01#, #2031-05-31#, 'N0MAY')");
            // The second row covers one month only. The lookup still asks for N0CALL but must
            // return the N0MAY row, the only one valid on that date, so here the date decides the
            // match.
            InCulture("en-GB", () => Assert.Equal(DatabaseError.OK, LogManager.GetStationInfo(ref result, ref row, "HAM", "2031-05-06 07:08:09", db, table, "N0CALL")));
            Assert.Equal("N0MAY", row["STATION_CALLSIGN"]);
        }
    }
}
