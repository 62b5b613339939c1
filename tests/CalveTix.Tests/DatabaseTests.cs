using System;
using System.Collections;
using System.Data;
using System.IO;
using DRADAVAN;
using Xunit;

namespace CalveTix.Tests
{
    /// <summary>The log and lookup jobs through DRADAVAN, on copies of the shipped settings and data files.</summary>
    public class DatabaseTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own fresh folder and
        /// points the globals at it.
        /// </summary>
        private readonly string m_Dir = NewFolder();

        /// <summary>A folder holding a copy of the shipped settings and Data/, made the program's folder.</summary>
        internal static string NewFolder()
        {
            string dir = FormHarness.NewFolder();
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
            t.PrimaryKey = new[] { t.Columns[0] };
            return t;
        }

        private static void Save(string log, DataTable t)
        {
            string result = "";
            DataSet ds = t.DataSet;
            Adapter.Save_DataSet_to_Database(ref result, ref ds, log);
        }

        /// <summary>A new log from the template holding the given (call, name, time on, band) contacts.</summary>
        private string NewLog(params object[][] contacts)
        {
            string log = Path.Combine(m_Dir, "log.mdb");
            Assert.True(LogManager.Create_EmptyLog_HRD5(log));
            foreach (object[] c in contacts)
            {
                DataTable t = Load(log);
                // Each new row takes key 0 in the first column, and the primary key forbids two
                // zeros in one table. That is why each contact is loaded, added and saved on its
                // own.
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
        }

        [Fact]
        public void SavedRows_AddedChangedAndDeleted_ReopenWithEveryValueIntact()
        {
            string log = NewLog();
            DataTable t = Load(log);
            DataRow a = t.NewRow();
            // The apostrophe, the double, the fractional latitude, the date and the yes/no value
            // must each survive a save and a reload unchanged, as asserted at the end.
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
            // One save both changes a row and deletes one, so a single Update runs UPDATE and
            // DELETE together.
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
            // A column never set stays DBNull rather than coming back empty or zero.
            Assert.Equal(DBNull.Value, a["COL_QTH"]);
        }

        [Fact]
        public void MarsLists_SelectRecentContactsByBand()
        {
            DateTime now = DateTime.UtcNow;
            // Only contacts within the last day count: AAA2OLD, three days old, is in none of the
            // lists. The empty band of NNN0ABC puts it in the off-air list and keeps it out of the
            // net list.
            string log = NewLog(new object[] { "NNN0ABC", "NCS1", now.AddHours(-1), "" }, new object[] { "AAA1XYZ", "NCS2", now.AddHours(-2), "40m" },
                                new object[] { "AAA2OLD", "NCS3", now.AddDays(-3), "40m" });
            string result = "";
            TimeSpan day = TimeSpan.FromDays(1);
            Assert.Equal(new ArrayList { "NCS1", "NCS2" }, LogManager.Get_NCS_Callsign_List(ref result, log, day));
            Assert.Equal(new ArrayList { "AAA1XYZ" }, LogManager.Get_NET_Designator_List(ref result, log, day));
            Assert.Equal(new ArrayList { "NNN0ABC" }, LogManager.Get_OFF_AIR_Activity_List(ref result, log, day));
        }

        [Fact]
        public void SearchByCallsign_FindsItsContactsNewestFirst()
        {
            // Two W1AW contacts, on Jan 1 and Jan 3, around one K1ABC contact. The expected order
            // is C, then A: the newest first, with K1ABC left out.
            string log = NewLog(new object[] { "W1AW", "A", new DateTime(2024, 1, 1), "20m" }, new object[] { "K1ABC", "B", new DateTime(2024, 1, 2), "20m" },
                                new object[] { "W1AW", "C", new DateTime(2024, 1, 3), "40m" });
            string messages = "";
            DataTable t = new DataTable();
            string query = "SELECT * FROM TABLE_HRD_CONTACTS_V01 WHERE COL_CALL = 'W1AW' ORDER BY COL_TIME_ON DESC";
            Assert.Equal(DatabaseError.OK, Adapter.Load_DataTable(ref messages, ref t, log, "TABLE_HRD_CONTACTS_V01", query));
            Assert.Equal(new[] { "C", "A" }, new[] { t.Rows[0]["COL_NAME"], t.Rows[1]["COL_NAME"] });
        }

        [Fact]
        public void DxccLookup_GivesEntityOfLongestPrefix()
        {
            DXCC_DatabaseInfo info = new DXCC_DatabaseInfo();
            string db = Globals.ConfigFileDirectory + Globals.ConfigFile.GetParameter("Files", "DXCC_Database");
            Assert.Equal(AppErrorCode.APP_OK, LocationManager.CalculateCountryInfoFromCallsign(ref info, db, "W1AW/4"));
            Assert.Equal(new[] { "291", "K", "United States of America", "New England", "NA", "5", "8" },
                new[] { info.m_CountryCode, info.m_CountryPrefix, info.m_DXCCname, info.m_Location, info.m_Continent, info.m_CQZone, info.m_ITUZone });
            LocationManager.CalculateCountryInfoFromCallsign(ref info, db, "JA1XYZ");
            Assert.Equal(new[] { "339", "JA", "AS-007" }, new[] { info.m_CountryCode, info.m_CountryPrefix, info.m_IOTA });
        }

        [Fact]
        public void FrequencyAndEmissionLookups_GiveBandDialAndMode()
        {
            string result = "";
            Assert.Equal("20m", LogManager.GetFrequencyDesignator(ref result, 14074000));
            Assert.Equal("", LogManager.GetFrequencyDesignator(ref result, 14350000));
            // The band is matched without regard to case: "40M" here, "40m" below.
            Assert.Equal("7074000", LogManager.GetDialFrequency(ref result, "40M"));
            Assert.Equal("USB", LogManager.GetDialMode(ref result, "40m"));
            string emissions = Setting("EmissionDatabase");
            Assert.Equal("LSB", Adapter.Get_Value_From_Database(emissions, Globals.ConfigFile.GetParameter("Files", "TransceiverEmissionTable"), "RigEmission", "LSB", "SubMode"));
            Assert.Equal("PSK", Adapter.Get_Value_From_Database(emissions, Globals.ConfigFile.GetParameter("Files", "FLDIGI_ModemTable"), "FLDIGI_Modem", "BPSK31", "Mode"));
        }

        [Fact]
        public void StationLookup_FindsTheRowValidOnTheDate()
        {
            string db = Path.Combine(m_Dir, "station.db");
            File.Copy(Setting("EmptyStationDatabase"), db);
            // The stub rewrites these #date# literals as ISO date text.
            Schema.SQL_Command(db, "INSERT INTO Station (BEGIN_DATE, END_DATE, STATION_CALLSIGN) VALUES (#2020-01-01#, #2029-12-31#, 'N0CALL')");

            string result = "";
            DataRow row = null;
            string table = Globals.ConfigFile.GetParameter("Files", "StationDatabaseTable");
            Assert.Equal(DatabaseError.OK, LogManager.GetStationInfo(ref result, ref row, "HAM", "2024-05-06 07:08:09", db, table, "N0CALL"));
            Assert.Equal("N0CALL", row["STATION_CALLSIGN"]);
            // A date after every row's END_DATE gives QueryError rather than an empty row.
            Assert.Equal(DatabaseError.QueryError, LogManager.GetStationInfo(ref result, ref row, "HAM", "2030-01-01", db, table, "N0CALL"));
        }
    }
}
