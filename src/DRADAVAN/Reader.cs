/*
 * Runs SQL through an OleDb connection that the caller has already opened, and returns either
 * display text or a DatabaseError code. Create_DataReader builds a command and executes it as a
 * reader. The display methods build a SELECT and pass it to Database.Display_Data_UsingQuery, and
 * Load_StringArray_AllFields hands its query to Database.Load_StringArray_from_DatabaseTable.
 * Update_DataTable runs a delete, insert and update on Table1 and redisplays the table after each
 * step by calling Display_AllFields_Connection. Apart from Create_DataReader, each method first
 * checks for a non-empty table name and an Open connection, and none of them opens or closes the
 * connection itself.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace DRADAVAN
{
    public class Reader
    {
        /// <summary>
        /// Builds a command for theQuery and executes it, passing the reader back through
        /// theDataReader. On failure it appends a message ending in CRLF to theResult rather than
        /// overwriting it, returns CommandError or ReaderError, and leaves theDataReader as it was.
        /// The reader is not closed here.
        /// </summary>
        public static DatabaseError Create_DataReader(ref string theResult,
                                                      ref OleDbDataReader theDataReader,
                                                      OleDbConnection theReaderConnection,
                                                      string theQuery)
        {
            DatabaseError retErr;
            string tmpStr;
            OleDbCommand tmpCommand;

            try
            {
                tmpCommand = new OleDbCommand(theQuery, theReaderConnection);
            }
            catch (Exception ex)
            {
                tmpStr = string.Format("SQL Command Exception: {0}\r\n", ex.Message);
                theResult += tmpStr;
                return DatabaseError.CommandError;
            }

            try
            {
                // This step is reported separately from command creation, so the caller can tell a
                // bad connection or command (CommandError) from SQL that failed to execute
                // (ReaderError).
                theDataReader = tmpCommand.ExecuteReader();
            }
            catch (Exception ex)
            {
                tmpStr = string.Format("Execute Reader Exception: {0}\r\n", ex.Message);
                theResult += tmpStr;
                return DatabaseError.ReaderError;
            }

            retErr = DatabaseError.OK;
            return retErr;

        }//END-Public Function Create_DataReader

        // Uses Connection
        public static string Display_AllFields_Connection(OleDbConnection theConnection,
                                                          string theDatabaseTableName)
        {
            // Errors come back as text beginning "ERROR:", not as a code. Update_DataTable maps
            // this text back to a code by searching it for "Table" and "Connection", so changing
            // these messages changes what that method returns.
            string retStr = "";

            if (theDatabaseTableName.Length <= 0) // Catch empty Table Name error
            {
                retStr = "ERROR: Table Name Error\r\n";
                return retStr;
            }

            if (theConnection.State != ConnectionState.Open) // Catch closed Connection error
            {
                retStr = "ERROR: Connection State Error\r\n";
                return retStr;
            }


            string theQuery;
            // The table name goes into the SQL exactly as given, so any quoting or bracketing the
            // name needs must already be in it.
            theQuery = "Select * From " + theDatabaseTableName;
            retStr = "***** Read ALL Columns from Table\r\n";
            retStr += Database.Display_Data_UsingQuery(theConnection, theQuery);

            return retStr;
        }//END-Display_AllFields_Connection

        // Uses StringArray
        public static DatabaseError Load_StringArray_AllFields(ref string theResult,
                                                               OleDbConnection theConnection,
                                                               string theDatabaseTableName)
        {
            // This is a fixed buffer of 100 rows by 5 columns, passed by ref to the loader. It is
            // local, so only theResult and the returned code reach the caller.
            string[,] theReturnArray = new string[100, 5];

            if (theDatabaseTableName.Length <= 0) // Catch empty Table Name error
            {
                return DatabaseError.TableNameError;
            }

            if (theConnection.State != ConnectionState.Open) // Catch closed Connection error
            {
                return DatabaseError.ConnectionStateError;
            }


            string theQuery;
            theQuery = "Select * From " + theDatabaseTableName;
            // theResult is overwritten here, unlike Create_DataReader, which appends to it.
            theResult = "***** Load String Array from Table\r\n";
            DatabaseError DBErr;
            DBErr = Database.Load_StringArray_from_DatabaseTable(ref theResult, ref theReturnArray, theConnection, theQuery);
            if (DBErr != DatabaseError.OK) return DBErr;

            return DatabaseError.OK;

        }//END-Public Function Load_StringArray_AllFields

        /// <summary>
        /// Builds a SELECT over five log columns, filtered by whichever of callsign, band, mode,
        /// start date and end date are non-empty. Each filter is joined with AND once an earlier
        /// one has been added. For example, callsign W1AW and band 20m with the rest empty give "
        /// COL_CALL = 'W1AW' AND COL_BAND = '20m'". When every filter is empty, the query has no
        /// Where clause.
        /// </summary>
        public static string Display_Log_HRD5(OleDbConnection theConnection,
                                              string theDatabaseTableName,
                                              string theFunction,
                                              string theCallsign,
                                              string theBand,
                                              string theMode,
                                              string theStartDate,
                                              string theEndDate)
        {
            string retStr;
            string theQuery = "";
            string theFields = "";
            string theWhere = "";
            // theNeedAND becomes true after the first condition is added, so only later conditions
            // get an " AND " prefix.
            bool theNeedAND = false;
            string tmpStr = "";

            if (theDatabaseTableName.Length <= 0) // Catch empty Table Name error
            {
                // The error text here is the enum name, such as "ERROR: TableNameError", which
                // differs from the wording in Display_AllFields_Connection.
                retStr = string.Format("ERROR: {0}\r\n", DatabaseError.TableNameError.ToString());
                return retStr;
            }

            if (theConnection.State != ConnectionState.Open) // Catch closed Connection error
            {
                retStr = string.Format("ERROR: {0}\r\n", DatabaseError.ConnectionStateError.ToString());
                return retStr;
            }

            // Insert the WHERE clause filters here

            if (theCallsign.Length > 0)
            {
                if (theNeedAND)
                {
                    theWhere += " AND COL_CALL = " + "'" + theCallsign + "'";
                }
                else
                {
                    theWhere += " COL_CALL = " + "'" + theCallsign + "'";
                }
                theNeedAND = true;
            }

            if (theBand.Length > 0)
            {
                if (theNeedAND)
                {
                    theWhere += " AND COL_BAND = " + "'" + theBand + "'";
                }
                else
                {
                    theWhere += " COL_BAND = " + "'" + theBand + "'";
                }
                theNeedAND = true;
            }

            if (theMode.Length > 0)
            {
                if (theNeedAND)
                {
                    theWhere += " AND COL_MODE = " + "'" + theMode + "'";
                }
                else
                {
                    theWhere += " COL_MODE = " + "'" + theMode + "'";
                }
                theNeedAND = true;
            }

            // Dates are wrapped in # as Access date literals and inserted as given, so they must
            // be in a form that the database engine parses.
            if (theStartDate.Length > 0)
            {
                if (theNeedAND)
                {
                    // The start bound is inclusive (>=) and the end bound below is exclusive (<).
                    // Passing consecutive days as start and end therefore selects exactly one day.
                    theWhere += " AND COL_TIME_ON >= #" + theStartDate + "#";
                }
                else
                {
                    theWhere += " COL_TIME_ON >= #" + theStartDate + "#";
                }
                theNeedAND = true;
            }

            if (theEndDate.Length > 0)
            {
                if (theNeedAND)
                {
                    theWhere += " AND COL_TIME_ON < #" + theEndDate + "#";
                }
                else
                {
                    theWhere += " COL_TIME_ON < #" + theEndDate + "#";
                }
                theNeedAND = true;
            }


            if (theWhere.Length > 0)
                theFunction += "," + theWhere;
            else
                theFunction += ", ALL Records";


            // Determine which fields to present from the filtered log
            theFields = "COL_TIME_ON, COL_CALL, COL_MODE, COL_BAND, COL_FREQ";

            // Construct the FILTERED LOG QUERY
            if (theWhere.Length > 0)
                theQuery = string.Format("Select {0} From {1} Where {2}", theFields, theDatabaseTableName, theWhere);
            else
                theQuery = string.Format("Select {0} From {1}", theFields, theDatabaseTableName);

            retStr = "***** Display HRD5 Log\r\n";
            // Output from Database.Display_Data_UsingQuery is appended after the header, with no
            // ERROR: check, so any error text it returns is shown as it is.
            tmpStr = Database.Display_Data_UsingQuery(theConnection, theQuery);
            retStr += tmpStr;


            return retStr;

        }//END-Public Function Display_Log_HRD5


        //**************************************************************************************************
        // Function: Update_DataTable
        // TESTS:
        // Connection to TableName
        // QUERY to Display Contents in Table
        // COMMAND QUERY to Delete a field
        // COMMAND QUERY to Insert a field
        // COMMAND QUERY to UPDATE a field
        //**************************************************************************************************
        public static DatabaseError Update_DataTable(ref string theResult,
                                                     OleDbConnection theConnection,
                                                     string theDatabaseTableName)
        {
            // Runs a fixed sequence against Table1 on the row whose Symbol_Name is 'Name4':
            // delete, insert, then update. The table named by theDatabaseTableName is displayed
            // before the sequence and after each step. That parameter only drives the checks and
            // displays, because the commands name Table1 directly.
            string theQuery;
            string theSQL_Cmd_Str;
            System.Data.OleDb.OleDbCommand theCmd;
            DatabaseError theDBError;
            string tmp_str = "";

            if (theDatabaseTableName.Length <= 0) // Catch empty Table Name error
            {
                return DatabaseError.TableNameError;
            }

            if (theConnection.State != System.Data.ConnectionState.Open) // Catch closed Connection error
            {
                return DatabaseError.ConnectionStateError;
            }


            theQuery = "Select * From " + theDatabaseTableName;

            // theResult is reset here, so earlier text from the caller is discarded.
            theResult = "***** Read, Update, Delete, Add from Table\r\n";
            theResult += "\r\nEXISTING TABLE:\r\n";

            tmp_str = Display_AllFields_Connection(theConnection, theDatabaseTableName);
            // The display result is turned back into a code. "Table" is tested before
            // "Connection", and any other ERROR: text becomes ReaderError. A display error does
            // not stop the sequence; it is only recorded.
            if (tmp_str.StartsWith("ERROR:"))
            {
                if (tmp_str.Contains("Table"))
                    theDBError = DatabaseError.TableNameError;
                else if (tmp_str.Contains("Connection"))
                    theDBError = DatabaseError.ConnectionStateError;
                else
                    theDBError = DatabaseError.ReaderError;
            }
            else
            {
                theDBError = DatabaseError.OK;
            }


            theResult += tmp_str;

            // Remove any previous test row for stable test conditions
            theResult += "\r\nCLEANING TABLE:\r\n";
            // Removing any earlier 'Name4' row first means the insert below starts from the same
            // state on every run. ExecuteNonQuery does not throw when no row matches.
            theSQL_Cmd_Str = "DELETE FROM Table1 WHERE Symbol_Name = 'Name4'";
            try
            {
                theCmd = new OleDbCommand(theSQL_Cmd_Str, theConnection);
                theCmd.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                // A failed command stops the sequence and returns CommandError. There is no
                // transaction, so steps already done stay applied.
                theResult += APP.ShowException(ex);
                return DatabaseError.CommandError;
            }
            theResult += "\r\nTABLE AFTER CLEANING:\r\n";

            tmp_str = Display_AllFields_Connection(theConnection, theDatabaseTableName);
            if (tmp_str.StartsWith("ERROR:"))
            {
                if (tmp_str.Contains("Table"))
                    theDBError = DatabaseError.TableNameError;
                else if (tmp_str.Contains("Connection"))
                    theDBError = DatabaseError.ConnectionStateError;
                else
                    theDBError = DatabaseError.ReaderError;
            }
            else
            {
                theDBError = DatabaseError.OK;
            }

            theResult += tmp_str;

            // INSERT a line in Table
            theResult += "\r\nADDING TO TABLE:\r\n";
            // The insert adds the row that the update below changes.
            theSQL_Cmd_Str = "INSERT INTO Table1 (Symbol_Name, Symbol_Value, Symbol_Description) "
                            + "VALUES ('Name4', 'Value4', 'Descr4')";
            try
            {
                theCmd = new OleDbCommand(theSQL_Cmd_Str, theConnection);
                theCmd.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                theResult += APP.ShowException(ex);
                return DatabaseError.CommandError;
            }
            theResult += "\r\nAFTER ADDING TO TABLE:\r\n";

            tmp_str = Display_AllFields_Connection(theConnection, theDatabaseTableName);
            if (tmp_str.StartsWith("ERROR:"))
            {
                if (tmp_str.Contains("Table"))
                    theDBError = DatabaseError.TableNameError;
                else if (tmp_str.Contains("Connection"))
                    theDBError = DatabaseError.ConnectionStateError;
                else
                    theDBError = DatabaseError.ReaderError;
            }
            else
            {
                theDBError = DatabaseError.OK;
            }

            theResult += tmp_str;

            // UPDATE the line in Table
            theResult += "\r\nUPDATING TABLE:\r\n";
            // The update changes only Symbol_Description on rows whose name is 'Name4'.
            theSQL_Cmd_Str = "UPDATE Table1 SET Symbol_Description = 'Changed'"
                            + "WHERE Symbol_Name = 'Name4'";
            try
            {
                theCmd = new OleDbCommand(theSQL_Cmd_Str, theConnection);
                theCmd.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                theResult += APP.ShowException(ex);
                return DatabaseError.CommandError;
            }
            theResult += "\r\nAFTER UPDATING TABLE:\r\n";
            tmp_str = Display_AllFields_Connection(theConnection, theDatabaseTableName);
            if (tmp_str.StartsWith("ERROR:"))
            {
                if (tmp_str.Contains("Table"))
                    theDBError = DatabaseError.TableNameError;
                else if (tmp_str.Contains("Connection"))
                    theDBError = DatabaseError.ConnectionStateError;
                else
                    theDBError = DatabaseError.ReaderError;
            }
            else
            {
                theDBError = DatabaseError.OK;
            }
            theResult += tmp_str;
            // Only the code from the last display is returned, because each display overwrites
            // theDBError, so an error in an earlier display is not reported here.
            return theDBError;

        }//END-Public Function Update_DataTable

    }//END-Class
}//END-Namespace
