/*
 * Reads logbook and reference Access databases through OLE DB. The log type is detected from table
 * names. Station, frequency and band details are each fetched as a single DataRow by opening a
 * connection, running one query and closing it, and recent contacts are listed by querying the
 * HRD5 contact table over a time window. Most lookups append progress and error text to a caller's
 * theResult string and return a DatabaseError, with OK for success. File locations come from the
 * Files section of Globals.ConfigFile, joined to Globals.ConfigFileDirectory.
 */
namespace DRADAVAN
{
    using System.Collections;
    using System.Data;
    using System.Data.OleDb;
    using System.Globalization;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using System;


    internal class LogManager
    {

        /* CONSTANTS SECTION */

        private const string c_EmptyLogFilename = "Empty Database (HRD5).mdb";
        /// <summary>
        /// These are the table names whose presence marks each logger's database in Get_LogType.
        /// The HRD5 name is also the contact table that the list queries read, so those queries
        /// only work against that log layout.
        /// </summary>
        private const string c_HRD5_Indicator = "TABLE_HRD_CONTACTS_V01";
        private const string c_N1MM_Indicator = "DXLOG";
        private const string c_DXLAB_Indicator = "QSOs";
        private const string c_PRIRENIA_Indicator = "QSO_LOG";
        private const string c_HRD5_QSO_TABLE = "TABLE_HRD_CONTACTS_V01";


        /* METHOD SECTION */

        public static bool Create_EmptyLog_HRD5(string theTargetLogFilename)
        {

            string SourceLogFilename;
            bool ReturnValue;

            //Delete the Destination Log If It Exists

            if (File.Exists(theTargetLogFilename))
            {
                // The target is removed before the template is checked, so a false return can
                // leave no file at that path even if one existed before the call.
                File.Delete(theTargetLogFilename);
            }

            // The template path is the config directory and the EmptyDatabaseHRD5 setting joined
            // with no separator added.
            SourceLogFilename = Globals.ConfigFileDirectory + Globals.ConfigFile.GetParameter("Files", "EmptyDatabaseHRD5");

            if (File.Exists(SourceLogFilename))
            {
                try
                {
                    // File.Copy without the overwrite flag throws on an existing target, which the
                    // delete above prevents. Any copy exception becomes a false return.
                    File.Copy(SourceLogFilename, theTargetLogFilename);
                    ReturnValue = true;
                }
                catch
                {
                    ReturnValue = false;
                }

            }
            else
            {
                ReturnValue = false;
            }

            return ReturnValue;


        } // End of Create_EmptyLog_HRD5


        public static LogType Get_LogType(string theDatabaseFilename)
        {
            DatabaseError status;
            OleDbConnection database_connection;
            LogType return_log_type;

            database_connection = new OleDbConnection();
            // The connection stays open only long enough to read the table names. A failure to
            // open or to close gives LogType.ERROR, even if the type was already found.
            status = Database.Open_Connection_OLEDB(database_connection, theDatabaseFilename);

            if (status == DatabaseError.OK)
            {
                return_log_type = Get_LogType(database_connection);
                status = Database.Close_Connection_OLEDB(database_connection);

                if (status != DatabaseError.OK)
                {
                    return_log_type = LogType.ERROR;
                }

            }
            else
            {
                return_log_type = LogType.ERROR;
            }

            return return_log_type;


        } // End of Get_LogType


        /// <summary>
        /// Every table name is tested, and a later match replaces an earlier one, because each
        /// break leaves only the switch and not the loop. ERROR remains when no known name occurs.
        /// Example: a file holding both a QTHs table and a QSO_LOG table is reported as whichever
        /// of the two Get_TableNames lists last.
        /// </summary>
        public static LogType Get_LogType(OleDbConnection theConnection)
        {
            
            ArrayList table_names;

            LogType return_log_type;

            table_names = Database.Get_TableNames(theConnection);

            return_log_type = LogType.ERROR;

            foreach (string table in table_names)
            {
                switch (table)
                {

                    case LogManager.c_HRD5_Indicator:
                        return_log_type = LogType.HRD5;
                        break;

                    case LogManager.c_N1MM_Indicator:
                        return_log_type = LogType.N1MM;
                        break;  

                    case LogManager.c_DXLAB_Indicator:
                    // Any one of these four table names is enough to mark a DXLAB log.
                    case "QTHs":
                    case "Progress":
                    case "PrintQueue":
                        return_log_type = LogType.DXLAB;
                        break;

                    case LogManager.c_PRIRENIA_Indicator:
                        return_log_type = LogType.PRIRENIA;
                        break;

                    default:
                        break;


                } // End of switch

            }  // End of foreach

            return return_log_type;

        } // End of Get_LogType


        public static string Select_Filename()
        {
            string log_filename;
            OpenFileDialog open_file; 

            // The dialog accepts only an existing file. Cancel returns string.Empty, so callers
            // test for an empty name rather than null, and RestoreDirectory puts the working
            // directory back after the dialog closes.
            open_file = new OpenFileDialog();

            open_file.CheckFileExists = true;
            open_file.CheckPathExists = true;
            open_file.RestoreDirectory = true;
            open_file.Title = "Open File: Log";
            open_file.Filter = "";
            // The filter gives two choices: Access or ADIF files, and any file.
            open_file.Filter += "MS Access or ADIF|*.mdb;*.accdb;*.adi";
            open_file.Filter += "|ANY File|*.*";

            if (open_file.ShowDialog() == DialogResult.OK)
            {
                log_filename = open_file.FileName;
            }
            else
            {
                log_filename = string.Empty;
            }

            return log_filename;

        } // End of Select_Filename

      /* LOGGER_MYSTATION: Methods */
 
        public static DatabaseError UpdateMyStationInfo(ref string theResult, ref DataRow theLogRecord, string theDateTime)
        {
            DatabaseError status;

            DataRow MyStationRow = null;

            // Station details are looked up for the HAM service at theDateTime, with the callsign,
            // database and table taken from configuration. If no station period covers that date,
            // the error text is added and the log record comes back unchanged.
            status = GetStationInfo(ref theResult, ref MyStationRow, "HAM", theDateTime);

            if (status != DatabaseError.OK)
            {
                theResult += String.Format("Error Searching Station Information for Date={0}\r\n", theDateTime);
                return status;
            }

            theResult  = String.Format("Station Information Record for Date={0}\r\n{1}\r\n", theDateTime, Database.Display_DataRow(ref theLogRecord, 0) ); 

            theResult = String.Format( "Log Record Before Update=\r\n{0}\r\n", Database.Display_DataRow(ref theLogRecord, 0));

            DataTable table = MyStationRow.Table;
            foreach (DataColumn column in table.Columns)
            {
                // Each station column X is written to the log field named COL_X, so station table
                // columns must be named like log fields without their COL_ prefix. Every column is
                // passed this way, including the BEGIN_DATE and END_DATE columns used for the
                // period lookup.
                string Logparameter = "COL_" + column.ColumnName;
                Database.UpdateMyRow(ref theLogRecord, Logparameter, ref MyStationRow, column.ColumnName);
            }

            theResult = String.Format("Log Record After Update=\r\n{0}\r\n", Database.Display_DataRow(ref theLogRecord, 0));


 
            return status;

      
        } // End of UpdateMyStationInfo



        /// <summary>
        /// Returns names from contacts whose COL_TIME_ON is at or after UtcNow minus theTimeSpan,
        /// so a span of two hours counts only the last two hours. The cut-off is in UTC, so
        /// COL_TIME_ON must be stored in UTC for the window to be right. DISTINCT applies to the
        /// name and time pair, so a name logged at three different times gives three rows before
        /// the list is built from column 0.
        /// </summary>
        public static ArrayList Get_NCS_Callsign_List(ref string theResult, string theDatabaseFilename, TimeSpan theTimeSpan)
        {
            ArrayList ncs_callsign_list;

            string Query;
            string Error;


            //Collecting Data from Database.

            DateTime start_date_time = DateTime.UtcNow - theTimeSpan;


            string LogTable = LogManager.c_HRD5_Indicator;
            string LogFields = "COL_NAME, COL_TIME_ON";

            // The DateTime is written in invariant form (month/day/year) inside Access #...#
            // delimiters, as Jet reads it whatever the machine's culture.
            Query = string.Format(CultureInfo.InvariantCulture, "SELECT DISTINCT {0} FROM {1} " + "WHERE COL_TIME_ON >= #{2}# " + "ORDER BY COL_NAME;", LogFields,LogTable, start_date_time); 


             Error = "";
             ncs_callsign_list = LogManager.GetLogItemList(ref Error, theDatabaseFilename, Query,theTimeSpan);

             return ncs_callsign_list;

        }




        /// <summary>
        /// Uses the same window as the NCS list but keeps only contacts with a band entered. It
        /// returns callsigns sorted by callsign and then by time.
        /// </summary>
        public static ArrayList Get_NET_Designator_List(ref string theResult, string theDatabaseFilename, TimeSpan theTimeSpan)
        {
            ArrayList Call_Sign_List;

            string Query;
            string Error;

            //Collecting Data from Database.

            DateTime start_date_time = DateTime.UtcNow - theTimeSpan;


            string LogTable = LogManager.c_HRD5_Indicator;
            string LogFields = "COL_CALL, COL_TIME_ON";

            Query = string.Format(CultureInfo.InvariantCulture, "SELECT DISTINCT {0} FROM {1} " + "WHERE COL_TIME_ON >= #{2}# " + "AND (COL_BAND IS NOT NULL AND COL_BAND <> '') " + "ORDER BY {0};", LogFields, LogTable, start_date_time);


            Error = "";
            Call_Sign_List = LogManager.GetLogItemList(ref Error, theDatabaseFilename, Query, theTimeSpan);

            return Call_Sign_List;

        }


        /// <summary>
        /// This is the counterpart of the net list: callsigns of contacts in the same window whose
        /// band is null or empty, newest first. stop_date_time is the current UTC time and serves
        /// only to compute the window start.
        /// </summary>
        public static ArrayList Get_OFF_AIR_Activity_List(ref string theResult, string theDatabaseFilename, TimeSpan theTimeSpan)
        {
            ArrayList Call_Sign_List;

            string Query;
            string Error;


            //Collecting Data from Database.

            DateTime stop_date_time    = DateTime.UtcNow;
            DateTime start_date_time   = stop_date_time  - theTimeSpan;

            string LogTable  = LogManager.c_HRD5_Indicator;
            string LogFields = "COL_CALL, COL_TIME_ON";

            Query = string.Format(CultureInfo.InvariantCulture, "SELECT DISTINCT {0} FROM {1} " + "WHERE COL_TIME_ON >= #{2}# " + "AND (COL_BAND IS NULL OR COL_BAND = '') " + "ORDER BY COL_TIME_ON DESC;", LogFields, LogTable, start_date_time);
   

            Error = "";
            Call_Sign_List = LogManager.GetLogItemList(ref Error, theDatabaseFilename, Query, theTimeSpan);

            return Call_Sign_List;

        }




        /// <summary>
        /// Runs theQuery through Adapter into a new DataSet and turns column 0 of its first table
        /// into the list. On failure the status and query are appended to theResult and an empty
        /// list is returned, so callers can enumerate the result without a null check.
        /// </summary>
        public static ArrayList GetLogItemList(ref string theResult, string theDatabaseFilename, string theQuery, TimeSpan theTimeSpan)
        {

            string error = "";
 
            DatabaseError status;
            ArrayList return_list;

            DataSet log_input_dataset;
            DataTable log_input_table;


            log_input_dataset = new DataSet("ItemList");

            status = Adapter.Load_DataSet_From_Database_Using_Query(ref error, ref log_input_dataset, theDatabaseFilename, theQuery);


            if (status == DatabaseError.OK)
            {
                log_input_table = log_input_dataset.Tables[0];
                return_list = Database.GetListFromDataTable(ref log_input_table, 0);
            }
            else
            {
                theResult += string.Format("{0}, Query={1}\r\n", status, theQuery);
                return_list = new ArrayList();
            }

            return return_list;

        } // End of GetLogItemList



        /// <summary>
        /// Each optional argument overrides one configured value, and an empty string means the
        /// configured value is used. Values resolve in this order: service, then callsign (which
        /// depends on the service), then database file (which depends on the callsign), then table
        /// name. Arguments must not be null, because Length is read on each.
        /// </summary>
        public static DatabaseError GetStationInfo(ref string theResult, ref DataRow theDataRow, string theService, string theDateTime, string theDatabaseFilename = "", string theDatabaseTableName = "", string theCallsign = "")
        {

            string database_filename;
            string database_table_name;
            ArrayList data_list = new ArrayList();
            ArrayList table_list = new ArrayList();

            string database_filename_key = "";
            string database_table_name_key = "";

            string callsign;

            string service;


            DatabaseError status;
            OleDbConnection Connection;

            DateTime validityDate;

            string Query;
            OleDbDataAdapter DataAdapter;
            OleDbCommandBuilder CommandBuilder;
            DataSet DataSet;
            DataTable DataTable;

            //Determine Mode

            if (theService.Length > 0)
            {
                service = theService;
            }
            else
            {
                service = Globals.ConfigFile.GetParameter("BehaviorModes", "OperatingMode");
            }


            // A service that is still empty after reading OperatingMode falls back to HAM.
            if (!(service.Length > 0))
            {
                service = "HAM";
            }


            if (theCallsign.Length > 0)
            {
                callsign = theCallsign;
            }
            else
            {
                // Only HAM and MARS have their own callsign settings, and any other service uses
                // the HAM callsign.
                switch (service)
                {

                    case "HAM":
                        callsign = Globals.ConfigFile.GetParameter("BehaviorModes", "Current_HAM_Callsign");
                        break;

                    case "MARS":
                        callsign = Globals.ConfigFile.GetParameter("BehaviorModes", "Current_MARS_Callsign");
                        break;

                    default:
                        callsign = Globals.ConfigFile.GetParameter("BehaviorModes", "Current_HAM_Callsign");
                        break;
                }

            }


            if (theDatabaseFilename.Length > 0)
            {
                database_filename = theDatabaseFilename;
            }
            else
            {
                // The file setting key depends on the callsign, for example a callsign X looks up
                // "StationDatabase_X", the key Configure Station writes. So each callsign needs its
                // own entry in the Files section.
                database_filename_key = "StationDatabase_" + callsign;
                database_filename = Globals.ConfigFileDirectory + Globals.ConfigFile.GetParameter("Files", database_filename_key);
            }


            if (theDatabaseTableName.Length > 0)
            {
                database_table_name = theDatabaseTableName;
            }
            else
            {

                database_table_name_key = "StationDatabaseTable";
                // The table name comes from one shared setting, whatever the callsign.
                database_table_name = Globals.ConfigFile.GetParameter("Files", database_table_name_key);
            }



            Connection = new OleDbConnection();
            // If the open fails, the message is appended and that status is returned with
            // theDataRow left as passed.
            status = Database.Open_Connection_OLEDB(Connection, database_filename);

            if (status != DatabaseError.OK)
            {
                theResult += String.Format("Unable To Open Database={0}\r\n", database_filename);
                return status;
            }



            

            //Retrieve Validity Info.

            table_list = Database.Get_TableNames(Connection);

            // Convert.ToDateTime reads theDateTime with the current culture and throws on text it
            // cannot parse. The query then writes the value back in invariant form.
            validityDate = Convert.ToDateTime(theDateTime);

            // Both period ends are inclusive, so a date equal to BEGIN_DATE or END_DATE matches.
            // Brackets let table names contain spaces. With no ORDER BY, overlapping periods
            // return whichever row the database yields first.
            Query = String.Format(CultureInfo.InvariantCulture, "SELECT * from {0} WHERE BEGIN_DATE <= #{1}# AND END_DATE >= #{1}#", "[" + database_table_name + "]", validityDate);

            DataAdapter = new OleDbDataAdapter(Query,Connection);
            CommandBuilder = new OleDbCommandBuilder(DataAdapter);

            DataSet = new DataSet("StationInformation");
            // The connection is already open, so Fill leaves it open for the explicit close below.
            DataAdapter.Fill(DataSet);


            data_list = new ArrayList();
            foreach (DataTable table in DataSet.Tables)
            {
                data_list.Add(table.TableName);
            }

            DataTable = new DataTable();
            
            DataTable = DataSet.Tables[0];

            // No matching period is reported as QueryError, after the connection is closed.
            if (!(DataTable.Rows.Count > 0))
            {
                theResult +=  String.Format("Error Reading Database={0}, Table={1}\r\n  Query={2}\r\n", database_filename, database_table_name, Query);
                Database.Close_Connection_OLEDB(Connection);
                status = DatabaseError.QueryError;
                return status;
            }

            // theDataRow is set before the connection is closed, so a close error returns the row
            // together with a non-OK status.
            theDataRow = DataTable.Rows[0];
            theResult += String.Format("Row=\r\n{0}\r\n", Database.Display_DataRow(ref theDataRow, 0));

             
            //Close Connection
            status = Database.Close_Connection_OLEDB(Connection);

            if (status != DatabaseError.OK)
            {
                theResult += String.Format("Error Closing Database={0}\r\n", theDatabaseFilename);
                return status;
            }


            
            return status; // end of Station Database


        } // End of GetStationInfo


        /// <summary>
        /// The status of GetFrequencyRecord is not examined. data_row starts null and stays null on
        /// an open failure or when nothing matches, and either case yields an empty designator.
        /// </summary>
        public static string GetFrequencyDesignator(ref string theResult, long theFrequencyHz)
        {
            string designator;
            DataRow data_row = null; 


            LogManager.GetFrequencyRecord(ref theResult, ref data_row, theFrequencyHz);


            if (data_row == null)
            {
                designator = "";
            }
            else
            {
                designator = data_row["Designator"].ToString();
            }

            theResult += String.Format("Freq={0}, Designator={1}\r\n",theFrequencyHz, designator);

            return designator;
        } // End of GetFrequencyDesignator


        /// <summary>
        /// Follows the same pattern as GetFrequencyDesignator, but on the band lookup. A DBNull
        /// Mode converts to an empty string.
        /// </summary>
        public static string GetDialMode(ref string theResult, string theBandDesignator)
        {
            string mode;
            DataRow data_row = null;



             LogManager.GetBandRecord(ref theResult, ref data_row, theBandDesignator);


            if (data_row == null)
            {
                mode = "";
            }
            else
            {
                mode = data_row["Mode"].ToString();
            }

            theResult += String.Format("Mode={0}, BandDesignator={1}\r\n", mode, theBandDesignator);

            return mode;
        } // End of GetDialMode


        public static string GetDialFrequency(ref string theResult, string theBandDesignator)
        {
            string frequency;
            DataRow data_row = null;


            LogManager.GetBandRecord(ref theResult, ref data_row, theBandDesignator);


            if (data_row == null)
            {
                frequency = "";
            }
            else //Find some frequency to return within band.
            {
                // Tries DialFrequency, then CenterFrequency, then LowerFrequency, because a DBNull
                // cell converts to an empty string. Example: a row with no dial frequency and a
                // center of 7150000 returns "7150000", and a row with all three empty returns an
                // empty string.
                frequency = data_row["DialFrequency"].ToString();

                if (!(frequency.Length > 0))
                {
                    frequency = data_row["CenterFrequency"].ToString();


                    if (!(frequency.Length > 0))
                    {
                        frequency = data_row["LowerFrequency"].ToString();

                        if (!(frequency.Length > 0))
                        {
                            frequency = "";
                        }
                    }
                }
            }

            theResult += String.Format("Freq={0}, BandDesignator={1}\r\n", frequency, theBandDesignator);

            return frequency;
        } // End of GetDialFrequency


        /// <summary>
        /// Searches every table of the frequency database in the order Get_TableNames gives and
        /// returns the first row whose range holds theFrequencyHz. The range includes
        /// LowerFrequency but not UpperFrequency. Example: with one row from 7000000 to 7300000,
        /// 7299999 Hz matches it, while 7300000 Hz does not and can fall to a band starting there.
        /// </summary>
        public static DatabaseError GetFrequencyRecord(ref string theResult, ref DataRow theDataRow, long theFrequencyHz, string theDatabaseFilename = "")
        {

            // Unlike the station lookup, this path puts a backslash between the config directory
            // and the FrequencyDatabase setting.
            string databaseFilenameKey  = Globals.ConfigFile.GetParameter("Files", "FrequencyDatabase");
            string database_filename;


            DatabaseError status;
            OleDbConnection connection;

 
            string query;
            OleDbDataAdapter dataAdapter;
            OleDbCommandBuilder commandBuilder;
            DataSet dataSet;
            DataTable dateTable;
            int count;
 
            //Determine Mode

            if (theDatabaseFilename.Length > 0)
            {
                database_filename = theDatabaseFilename;
            }
            else
            {
                database_filename = Globals.ConfigFileDirectory + "\\" + databaseFilenameKey;
            }


            connection = new OleDbConnection();
            
            status = Database.Open_Connection_OLEDB(connection, database_filename);

            
            if (status != DatabaseError.OK)
            {
                theResult += String.Format("Unable To Open Database={0}\r\n", database_filename);
                return status;
            }



            //Retrieve Validity Info.

            ArrayList tables = Database.Get_TableNames(connection);

            foreach (string table in tables)
            {

                // Every table in this file is queried, so each is expected to have LowerFrequency
                // and UpperFrequency columns. The frequency is written into the SQL as plain
                // digits.
                query = String.Format("SELECT * from {0} WHERE LowerFrequency <= {1} AND UpperFrequency > {1}", "[" + table + "]",theFrequencyHz);


                dataAdapter    = new OleDbDataAdapter(query, connection);
                commandBuilder = new OleDbCommandBuilder(dataAdapter);

                dataSet = new DataSet("FrequencyInformation");
                count   = dataAdapter.Fill(dataSet);

                
                // Fill returns the number of rows added, so a positive count ends the search at
                // this table.
                if (count > 0)
                {
                    dateTable = dataSet.Tables[0];

                    if (!(dateTable.Rows.Count > 0))
                    {
                        theResult += String.Format("Error Reading Database={0}, Table={1}\r\n  Query={2}\r\n", database_filename, table, query);
                        status = DatabaseError.QueryError;
                        return status;
                    }

                    theDataRow = dateTable.Rows[0];
                    theResult += String.Format("Row=\r\n{0}\r\n", Database.Display_DataRow(ref theDataRow, 0));

                    //Close Connection.
                    status = Database.Close_Connection_OLEDB(connection);

                    if (status != DatabaseError.OK)
                    {
                        theResult += String.Format("Error Closing Database={0}\r\n", theDatabaseFilename);
                        return status;
                    }

                    return status;

                }

            }

            // Reaching here means no table matched. The connection is closed and UnknownError
            // stands for "not found".
            Database.Close_Connection_OLEDB(connection);
            theDataRow = null;
            status = DatabaseError.UnknownError;
            return status;


        } // End of GetFrequencyRecord

        /// <summary>
        /// Uses the same table scan as GetFrequencyRecord, but matches the Designator column
        /// exactly. When no file is given, the path resolves from the FrequencyDatabase setting in
        /// the same way.
        /// </summary>
        public static DatabaseError GetBandRecord(ref string theResult, ref DataRow theDataRow, string theBandDesignator, string theDatabaseFilename = "")
        {

            string databaseFilenameKey;
            string database_filename;

            DatabaseError status;
            OleDbConnection connection;


            string query;
            OleDbDataAdapter dataAdapter;
            OleDbCommandBuilder commandBuilder;
            DataSet dataSet;
            DataTable dateTable;
            int count;

            //Determine Mode

            if (!(theDatabaseFilename.Length > 0))
            {
                 databaseFilenameKey = Globals.ConfigFile.GetParameter("Files", "FrequencyDatabase");
                 database_filename = Globals.ConfigFileDirectory + "\\" + databaseFilenameKey;
              }
              else
              {
 
                  database_filename = theDatabaseFilename;             
              }

            connection = new OleDbConnection();

            status = Database.Open_Connection_OLEDB(connection, database_filename);


            if (status != DatabaseError.OK)
            {
                theResult += String.Format("Unable To Open Database={0}\r\n", database_filename);
                return status;
            }



            //Retrieve Validity Info.

            ArrayList tables = Database.Get_TableNames(connection);

            foreach (string table in tables)
            {

                query = String.Format("SELECT * from {0} WHERE Designator = ? ", "[" + table + "]");


                dataAdapter     = new OleDbDataAdapter(query, connection);
                // OLE DB binds ? placeholders by position, not by the @Designator name. A null
                // designator is sent as empty text, so it matches only rows whose Designator is an
                // empty string.
                dataAdapter.SelectCommand.Parameters.AddWithValue("@Designator", theBandDesignator ?? string.Empty);
                commandBuilder  = new OleDbCommandBuilder(dataAdapter);

                dataSet = new DataSet("FrequencyInformation");
                count   = dataAdapter.Fill(dataSet);


                if (count > 0)
                {
                    dateTable = dataSet.Tables[0];

                    if (!(dateTable.Rows.Count > 0))
                    {
                        theResult += String.Format("Error Reading Database={0}, Table={1}\r\n  Query={2}\r\n", database_filename, table, query);
                        status = DatabaseError.QueryError;
                        return status;
                    }

                    theDataRow = dateTable.Rows[0];
                    theResult += String.Format("Row=\r\n{0}\r\n", Database.Display_DataRow(ref theDataRow, 0));

                    //Close Connection.
                    status = Database.Close_Connection_OLEDB(connection);

                    if (status != DatabaseError.OK)
                    {
                        theResult += String.Format("Error Closing Database={0}\r\n", theDatabaseFilename);
                        return status;
                    }

                    return status;

                }

            }

            // No table held the designator, so the connection is closed and UnknownError comes
            // back with a null row.
            Database.Close_Connection_OLEDB(connection);
            theDataRow = null;
            status = DatabaseError.UnknownError;
            return status;


        } // End of GetBandRecord



        /// <summary>
        /// Looks for thePattern followed by optional spaces, an optional equals sign and digits,
        /// ignoring case, and returns the first digit run inside that match. Example: ("Power = 100
        /// W", "power") matches "Power = 100" and returns "100", and no match gives an empty
        /// string. thePattern is used as a regular expression, and any digits it matches come
        /// before the value in the second search.
        /// </summary>
        public static string ParseQuantity(string theString, string thePattern)
        {
            string Pattern;
            string Quantity;


            Pattern = thePattern + "\\s*=?\\s*\\d+";

            Match ParsedString = Regex.Match(theString, Pattern, RegexOptions.IgnoreCase);

            if (ParsedString.Length > 0)
            {

                Match ParsedQuantity = Regex.Match(ParsedString.Value, @"\d+", RegexOptions.IgnoreCase);
                Quantity = ParsedQuantity.Value;
            }
            else
            {
                Quantity = ParsedString.Value;
            }


            return Quantity;

        } // End of ParseQuantity



    } // End of class LogManager

} // End of namespace DRADAVAN
