/*
 * Moves data between Jet OLE DB files (Access, Excel, CSV and text) and ADO.NET DataSets, and
 * describes them as text with CRLF line ends. Reading builds a connection string through Database,
 * gets table names from GetSchema or Schema, and fills a DataSet with one OleDbDataAdapter per
 * table or query. Saving walks each table's rows and turns each Added, Modified or Deleted row
 * into hand-built INSERT, UPDATE or DELETE text, which Schema.SQL_Command runs on one shared
 * connection. Most methods return a DatabaseError code and append progress or exception text to a
 * ref string. The XML methods choose their file through a Windows Forms dialog.
 */
using System;
using System.IO;
using System.Data;
using System.Data.OleDb;
using DRADAVAN;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;

namespace DRADAVAN
{
    /// <summary>
    /// Constructing one does no work, and every member other than the constructor and Initialize is
    /// static, so callers use Adapter.Method directly without an instance.
    /// </summary>
    public class Adapter
    {
        #region Constructor + Initialize
        public Adapter()
        {
            Initialize();
        }

        /// <summary>
        /// Empty: the constructor calls it and it changes nothing.
        /// </summary>
        public void Initialize()
        {
        }
        #endregion

        #region Public: Display_Database_Schema
        /// <summary>
        /// Reads every user table of the given file into a temporary DataSet and returns a text
        /// report: one Loaded Table line per table, then the full dump from
        /// Display_DataSet_Details. Only an empty filename is reported as text; connection or query
        /// failures throw to the caller. Counting starts at 1 here, so the first table loaded is
        /// Table[1].
        /// </summary>
        public static string Display_Database(string theDatabaseFilename)
        {
            string theResult = "";
            string theQuery;
            int TableCount;
            string theTableName;
            string theTableType;
            int NumberColumns;

            OleDbConnection m_DbConnection;
            OleDbDataAdapter m_DbAdapter;
            OleDbCommandBuilder m_DbCommandBuilder;

            //Create ADO.Net data set
            DataSet m_ActiveDataSet;
            string theConnectionString;
            string theCommand;
            int theFillCount;

            DataTable theSchemaTable;

            // An empty name makes the whole report a single ERROR line naming DataSourceError, and
            // no connection is built.
            if(theDatabaseFilename.Length == 0)
            {
                theResult = string.Format("ERROR: {0}\r\n", DatabaseError.DataSourceError.ToString());
                return theResult;
            }

            //Create connection string (Jet using OLEDB objects)
            theConnectionString = Database.Create_ConnectionString_OLEDB(theDatabaseFilename);

            // The connection stays open only for the schema read below; each Fill later opens and
            // closes it on its own.
            m_DbConnection = new OleDbConnection(theConnectionString);

            //Load the Tables[] collection with Table entry
            m_DbConnection.Open();

            // The test runs on the lowered name, so Log.TXT also gets the INI file, which is
            // written after the connection has opened and before the table list is read.
            if (theDatabaseFilename.ToLower().Contains(".txt"))
            {
                //Create the INI File for Advanced Jet Text Configuration
                Database.Create_Schema_INI_File(theDatabaseFilename);
            }

            //Get Tables collection schema
            theQuery = "Tables";
            // GetSchema("Tables") returns one row per table-like object, with columns such as
            // TABLE_NAME and TABLE_TYPE.
            theSchemaTable = m_DbConnection.GetSchema(theQuery);
            m_DbConnection.Close();

            // Create an ADO.Net data set aka array or table from AccessDB
            m_ActiveDataSet = new DataSet();

            // loop thru Tables, read each one into the DataSet
            TableCount = 0;
            // Columns are found by name in every row, so the loop works wherever the provider puts
            // TABLE_NAME and TABLE_TYPE; a missing column leaves that value empty.
            foreach (DataRow tableRow in theSchemaTable.Rows)
            {
                theTableName = "";
                theTableType = "";
                NumberColumns = theSchemaTable.Columns.Count;

                for (int i = 0; i < NumberColumns; i++)
                {
                    if (theSchemaTable.Columns[i].ColumnName == "TABLE_NAME") theTableName = tableRow[i].ToString();
                    if (theSchemaTable.Columns[i].ColumnName == "TABLE_TYPE") theTableType = tableRow[i].ToString();
                }

                //Only Select Rows from TABLE (not SYSTEM_TABLE)
                switch (theTableType)
                {
                    // Anything other than exactly TABLE is skipped before the counter moves,
                    // including VIEW, SYSTEM_TABLE and an empty type, so the Table numbers count
                    // only the tables that are loaded.
                    default:
                    case "SYSTEM_TABLE":
                        continue;
                    case "TABLE":
                        TableCount++;
                        break;
                }

                // Excel, CSV and text table names are wrapped in brackets because names such as a
                // sheet's Sheet1$ are not plain identifiers; Access table names go in bare.
                if (theDatabaseFilename.ToLower().Contains(".xls") || theDatabaseFilename.ToLower().Contains(".csv") || theDatabaseFilename.ToLower().Contains(".txt"))
                {
                    theCommand = "Select * from [" + theTableName + "]";
                }
                else
                {
                    theCommand = "Select * from " + theTableName;
                }

                // Now fill the DataSet with records from the Table
                m_DbAdapter = new OleDbDataAdapter(theCommand, m_DbConnection);
                // Not sure we need this command, it builds automatic commands to update a table.
                m_DbCommandBuilder = new OleDbCommandBuilder(m_DbAdapter);

                // Fill creates a DataTable named after the source table inside the DataSet and
                // returns the number of rows it added.
                theFillCount = m_DbAdapter.Fill(m_ActiveDataSet, theTableName);

                // Example line: a table Calls with 240 rows gives Loaded Table[1]=Calls,
                // FillCount=240.
                theResult += string.Format("Loaded Table[{0}]={1}, ", TableCount, theTableName);
                theResult += string.Format("FillCount={0}\r\n", theFillCount);
                // We are now Done with this table, dispose of temporary objects, take out trash
                m_DbCommandBuilder = null;
                m_DbAdapter = null;

            }   // End of For each Table

            // The detailed dump of every loaded table follows the per-table summary lines.
            theResult += Display_DataSet_Details(ref m_ActiveDataSet);

            // Clear out the dataset Rows[], Tables[] and Columns[] collections
            m_ActiveDataSet = null;
            return theResult;
        }

        /// <summary>
        /// Renders a DataSet as text: its name, type and locale, then for each table a properties
        /// line, a tab-separated header of column names, and one Row[i] line with each value's
        /// ToString, so DBNull shows as an empty field. Example: columns Id and Name with one row
        /// 1, Ann give a header of tab Id tab Name and the line Row[0] tab 1 tab Ann. A row in the
        /// Deleted state can't be read through its default version, so a pending delete makes this
        /// throw.
        /// </summary>
        public static string Display_DataSet_Details(ref DataSet theDataSet)
        {
            string theResult="\r\n";

            theResult += "DataSet Properties:\r\n";
            theResult += "DataSet Name=" + theDataSet.DataSetName + "\r\n";
            theResult += string.Format("DataSet Type={0}\r\n", theDataSet.GetType() );
            theResult += string.Format("DataSet Locale={0}\r\n", theDataSet.Locale);

            for (int TableRow = 0; TableRow < theDataSet.Tables.Count; TableRow++)
            {

                theResult += "\r\n";
                theResult += "Table Properties:\r\n";
                theResult += string.Format("Table Name[{0}]={1}, ", TableRow, theDataSet.Tables[TableRow].TableName);
                theResult += "ReadOnly=" + theDataSet.Tables[TableRow].Rows.IsReadOnly.ToString() + ", ";
                theResult += string.Format("Rows={0}, ", theDataSet.Tables[TableRow].Rows.Count);
                theResult += string.Format("Columns={0}\r\n", theDataSet.Tables[TableRow].Columns.Count);

                theResult += "Table Contents:\r\n";

                //Show Column Headers
                for (int theColumn = 0;theColumn < theDataSet.Tables[TableRow].Columns.Count; theColumn++)
                {
                    theResult += "\t" + theDataSet.Tables[TableRow].Columns[theColumn].ColumnName;
                }
                theResult += "\r\n";

                //Show Rows
                for (int TestRow = 0; TestRow < theDataSet.Tables[TableRow].Rows.Count; TestRow++)
                {
                    theResult += string.Format("Row[{0}]",TestRow);
                    for (int theColumn = 0; theColumn < theDataSet.Tables[TableRow].Columns.Count; theColumn++)
                    {
                        theResult += "\t" + theDataSet.Tables[TableRow].Rows[TestRow][theColumn].ToString();
                    }
                    theResult += "\r\n";
                }
            }
            return theResult;
        }

        /// <summary>
        /// Sets the caller's reference to null through the ref parameter and always returns OK;
        /// theResult is not touched.
        /// </summary>
        public static DatabaseError Reset_DataSet(ref string theResult, ref DataSet theDataSet)
        {
            theDataSet = null;
            return DatabaseError.OK;
        }

        /// <summary>
        /// Wraps Display_DataSet_Details so that a null DataSet yields one ERROR line naming
        /// DataSetError instead of an exception.
        /// </summary>
        public static string Display_DataSet(ref DataSet theDataSet)
        {
            string theResult = "";
            if (theDataSet == null)
            {
                theResult = string.Format( "ERROR: {0}, NULL\r\n",DatabaseError.DataSetError.ToString() );
                return theResult;
            }
            theResult += Display_DataSet_Details(ref theDataSet);
            return theResult;
        }
        #endregion

        #region Public: Load_DataSet_from_Database
        /// <summary>
        /// Loads every table listed by Schema.Get_SchemaTable_from_Database into a new DataSet
        /// named after the file name without its folder, replacing whatever the ref held. Each
        /// table gets its own Fill inside a try, so a failing table adds an error line and the loop
        /// moves on to the next one.
        /// </summary>
        public static DatabaseError Load_DataSet_From_Database(ref string theResult, ref DataSet theDataSet, string theDatabaseFilename)
        {
            DatabaseError eResult;

            OleDbDataAdapter m_DbAdapter;
            OleDbCommandBuilder m_DbCommandBuilder;
            DataTable theSchemaTable;

            int theFillCount;

            string theTableName;
            string theCommand;
            string theConnectionString;
            OleDbConnection m_DbConnection;

            ArrayList theListofTableNameStrings = null;

            // Null and empty names are rejected separately with the same message and
            // DataSourceError, before any connection is built.
            if (theDatabaseFilename == null)
            {
                theResult = theResult + "No Database Selected\r\n";
                return DatabaseError.DataSourceError;
            }
            if(theDatabaseFilename.Length == 0)
            {
                theResult = theResult + "No Database Selected\r\n";
                return DatabaseError.DataSourceError;
            }

            //Create connection string (Jet using OLEDB objects)
            theConnectionString = Database.Create_ConnectionString_OLEDB(theDatabaseFilename);

            // The connection is created but not opened; each Fill below opens it and closes it
            // again for its own query.
            m_DbConnection = new OleDbConnection(theConnectionString);

            theCommand = "";
            theSchemaTable = null;
            // On failure the schema call leaves its message in theCommand, which is passed on
            // through theResult; theCommand is then reused for each SELECT.
            eResult = Schema.Get_SchemaTable_from_Database(ref theCommand, ref theSchemaTable, theDatabaseFilename);
            if (eResult != DatabaseError.OK)
            {
                theResult = theResult + theCommand;
                return eResult;
            }

            //Extract Table Names from the SchemaTable
            theListofTableNameStrings = Database.Create_TableList(ref theSchemaTable);

            // Create an empty ADO.Net dataset (theDataSet) to hold the records from our Access Database
            theDataSet = new DataSet(Path.GetFileName(theDatabaseFilename));
            // Name example: C:\Data\Log.mdb gives a DataSet named Log.mdb.
            theResult = theResult + String.Format("DataSet={0} Created, From Database={1}\r\n", theDataSet.DataSetName, theDatabaseFilename);

            // loop thru Tables, read each one into the DataSet
            for (int TableIndex = 0; TableIndex < theListofTableNameStrings.Count; TableIndex++)
            {

                theTableName = (string)theListofTableNameStrings[TableIndex];

                if (theDatabaseFilename.ToLower().Contains(".xls") || theDatabaseFilename.ToLower().Contains(".csv") || theDatabaseFilename.ToLower().Contains(".txt"))
                {
                    theCommand = "Select * from [" + theTableName + "]";
                }
                else
                {
                    theCommand = "Select * from " + theTableName;
                }
                
                // Now fill the DataSet with records from the Table
                try
                {
                    m_DbAdapter = new OleDbDataAdapter(theCommand, m_DbConnection);

                    // Not sure we need this command, it builds automatic commands to update a table.
                    m_DbCommandBuilder = new OleDbCommandBuilder(m_DbAdapter);

                    // The DataTable takes the source table's name, so later lookups such as
                    // theDataSet.Tables[name] find it.
                    theFillCount = m_DbAdapter.Fill(theDataSet, theTableName);

                    eResult = DatabaseError.OK;
                    theResult = theResult + string.Format("Loaded Table[{0}]={1}, ", TableIndex, theTableName);
                    theResult = theResult + string.Format("FillCount={0}\r\n", theFillCount);
                }
                catch (Exception ex)
                {
                    // A failing table sets QueryError, but any later table that loads resets
                    // eResult to OK. Only a failure in the last table shows in the return value,
                    // and with no tables at all the OK from the schema call is returned.
                    eResult = DatabaseError.QueryError;
                    theFillCount = 0;
                    theResult = theResult + string.Format("Error Accessing Data: {0}\r\n", ex.Message);
                    continue;
                }

            }   // End of For each Table


            return eResult;
        }

        /// <summary>
        /// Selects the rows whose key column equals the key value, takes the first one and returns
        /// the named column as text. Table and column names go in unquoted. Only the key value is
        /// quoted, with each apostrophe doubled, so O'Neil becomes 'O''Neil', and a null key is
        /// compared with ''. A load error, no matching row or an unknown column all return an empty
        /// string, and the load messages are dropped.
        /// </summary>
        public static string Get_Value_From_Database(string theDatabaseFilename, string theTableName, string theKeyColumnName, string theKeyValue, string theColumnName)
        {
            string theResult = "";
            string theMessages = "";
            DatabaseError eResult = DatabaseError.OK;
            DataRow theDataRow = null;

            string theQuery = string.Format("SELECT * FROM {0} WHERE {1} = '{2}'", theTableName, theKeyColumnName, (theKeyValue ?? "").Replace("'", "''"));
            eResult = Load_DataRow_From_Database_Using_Query(ref theMessages, ref theDataRow, theDatabaseFilename, theQuery);

            theResult = Get_Value_From_DataRow(ref theDataRow, theColumnName);

            return theResult;
        }

        /// <summary>
        /// Returns an empty string when the row is null or has no column of that name. A DBNull
        /// value also comes back empty, so callers can't tell a missing value from an empty one.
        /// </summary>
        public static string Get_Value_From_DataRow(ref DataRow theDataRow, string theColumnName)
        {
            string theResult = "";

            if (theDataRow == null) return theResult;
            if (!theDataRow.Table.Columns.Contains(theColumnName)) return theResult;

            theResult = theDataRow[theColumnName].ToString();

            return theResult;
        }

        /// <summary>
        /// Runs the query into a fresh DataSet and hands back only the first row of its first
        /// table. OK with a null row means the query ran but matched nothing, so callers must check
        /// the row as well as the code; UnknownError means the fill produced no table.
        /// </summary>
        public static DatabaseError Load_DataRow_From_Database_Using_Query(ref string theResult, ref DataRow theDataRow, string theDatabaseFilename, string theQuery)
        {
            DatabaseError eResult = DatabaseError.OK;
            DataSet m_ActiveDataSet = new DataSet();

            eResult = Load_DataSet_From_Database_Using_Query(ref theResult, ref m_ActiveDataSet, theDatabaseFilename, theQuery);

            if (eResult != DatabaseError.OK)
            {
                theDataRow = null;
                return eResult;
            }

            if (!(m_ActiveDataSet.Tables.Count > 0))
            {
                eResult = DatabaseError.UnknownError;
                theDataRow = null;
                return eResult;
            }

            // Create an ADO.Net data set aka array or table from AccessDB
            DataTable m_TempTable = m_ActiveDataSet.Tables[0];

            if (!(m_TempTable.Rows.Count > 0))
            {
                eResult = DatabaseError.OK;
                theDataRow = null;
                return eResult;
            }

            // Any further matching rows are discarded.
            theDataRow = m_TempTable.Rows[0];
            return eResult;
        }

        /// <summary>
        /// Fills theDataSet from any SQL query into a table named MyQuery. Calling again with the
        /// same DataSet adds the new rows to that same MyQuery table instead of creating another
        /// one. Errors from building or running the query are caught, their message is appended to
        /// theResult, and QueryError is returned.
        /// </summary>
        public static DatabaseError Load_DataSet_From_Database_Using_Query(ref string theResult, ref DataSet theDataSet, string theDatabaseFilename, string theQuery)
        {
            if (theDatabaseFilename.Length == 0)
            {
                theResult = theResult + "No Database Selected\r\n";
                return DatabaseError.DataSourceError;
            }

            DatabaseError eResult;

            OleDbDataAdapter m_DbAdapter;
            OleDbCommandBuilder m_DbCommandBuilder;
            int theFillCount;

            string theCommand = theQuery;
            string theConnectionString;

            //Create connection string (Jet using OLEDB objects)
            theConnectionString = Database.Create_ConnectionString_OLEDB(theDatabaseFilename);
            // Not opened here: Fill opens the closed connection for the query and closes it again
            // afterwards.
            OleDbConnection theConnection = new OleDbConnection(theConnectionString);

            // Now fill the DataSet with records from the Table
            try
            {
                m_DbAdapter = new OleDbDataAdapter(theCommand, theConnection);
                // Not sure we need this command, it builds automatic commands to update a table.
                m_DbCommandBuilder = new OleDbCommandBuilder(m_DbAdapter);

                theFillCount = m_DbAdapter.Fill(theDataSet, "MyQuery");

                eResult = DatabaseError.OK;
                theResult = theResult + string.Format("Loaded Dataset, FillCount={0},  Query: {1}\r\n", theFillCount, theQuery);
            }
            catch (Exception ex)
            {
                theFillCount = 0;
                theResult = theResult + string.Format("Error Accessing Data: {0}\r\n", ex.Message);
                eResult = DatabaseError.QueryError;
            }

            return eResult;
        }

        #endregion

        #region Public: Show_DataSet_RowStatus
        /// <summary>
        /// Appends, for each table, its name, its primary key list such as {Id}, and one line per
        /// row from ShowRowProperties. theOption sets how much each row line shows, and the default
        /// of 99 shows every item. A null DataSet returns DataSetError and writes nothing.
        /// </summary>
        public static DatabaseError Show_DataSet_RowStatus(ref string theResult, ref DataSet theDataSet, int theOption = 99)
        {
            if (theDataSet == null) return DatabaseError.DataSetError;

            theResult = theResult + string.Format("DataSet Name={0}\r\n", theDataSet.DataSetName);
            DatabaseError eResult;

            DataTable m_ActiveTable;
            DataRow m_ActiveRow;
            DataColumn m_ActiveColumn;
            DataColumn[] theKeys;

            string theTableName;
            string thePrimaryKeys;
            int thePrimaryKeyIndex;
            int TableCount;

            for (TableCount = 0; TableCount < theDataSet.Tables.Count; TableCount++)
            {
                m_ActiveTable = theDataSet.Tables[TableCount];
                theTableName = m_ActiveTable.TableName;
                // PrimaryKey is the DataTable's declared key; a table filled without key
                // information has an empty array, which gives {} and KeyCount 0.
                theKeys = m_ActiveTable.PrimaryKey;
                int KeyCount = theKeys.Length;

                thePrimaryKeys = "{" ;

                // The first name goes in bare and later ones follow a comma, so keys A and B give
                // {A, B}.
                for (int Key = theKeys.GetLowerBound(0); Key <= theKeys.GetUpperBound(0); Key++)
                {
                    m_ActiveColumn = theKeys[Key];
                    if (thePrimaryKeys.Length <= 1)
                        thePrimaryKeys += m_ActiveColumn.ColumnName;
                    else
                        thePrimaryKeys += ", " + m_ActiveColumn.ColumnName;
                }
                thePrimaryKeys += "}";
                // The ordinal chosen here is the column ShowRowProperties prints as Key: column 0
                // when there is no key, or the key's own position when there is one. Two or more
                // keys throw, which ends the whole report at that table.
                switch (KeyCount)
                {
                    case 0:
                        // No primary key defined, assume the first column
                        thePrimaryKeyIndex = 0;
                        break;
                    case 1:
                        thePrimaryKeyIndex = theKeys[0].Ordinal;
                        break;
                    default:
                        thePrimaryKeyIndex = theKeys[0].Ordinal;
                        throw new Exception("More Than One Primary Key Defined");
                }
                theResult = theResult + string.Format("Table[{0}] Name={1}\r\n", TableCount, theTableName);
                theResult = theResult + string.Format("PrimaryKeys={0}\r\n", thePrimaryKeys);

                for (int TestRow = 0; TestRow < m_ActiveTable.Rows.Count; TestRow++)
                {
                    m_ActiveRow = m_ActiveTable.Rows[TestRow];
                    // Now the Row is "DELETED" so it should not be shown, however it still needs to be saved,
                    // accept rejects restores the row, and then it can be shown accurately.

                    theResult = theResult + string.Format(" Row[{0}], {1}\r\n",TestRow, ShowRowProperties(ref m_ActiveRow, thePrimaryKeyIndex, theOption));
               }

            }   // End of For each Table

            eResult = DatabaseError.OK;
            return eResult;
        }

        /// <summary>
        /// Describes one row as name=value pairs, adding items as theOption rises: 1 adds the key
        /// value, 2 the RowState, 3 HasErrors, 4 RowError when there are errors, and 5 the list of
        /// columns in error. Example: option 2 on an unchanged row with key 7 gives Key=7,
        /// RowState=Unchanged, and option 0 gives an empty string.
        /// </summary>
        public static string ShowRowProperties(ref DataRow theDataRow, int thePrimaryKeyIndex = 0, int theOption = 0)
        {
            string theResult;

            // The state is saved before the row is touched, so the RowState printed is the one the
            // row had on entry, even though the row is briefly restored.
            DataRowState theDataRowState = theDataRow.RowState;
            // A Deleted row's values can't be read through the default version, so its delete is
            // undone for the reads below and redone at the end; the row is Deleted again on
            // return.
            if (theDataRowState == DataRowState.Deleted) theDataRow.RejectChanges();

            theResult = "";


            // thePrimaryKeyIndex is a column ordinal and must be below the table's column count.
            if (theOption >= 1) theResult += string.Format("Key={0}, ", theDataRow[thePrimaryKeyIndex].ToString());
            if (theOption >= 2) theResult += string.Format("RowState={0}, ", theDataRowState.ToString());
            if (theOption >= 3) theResult += string.Format("HasErrors={0}, ", theDataRow.HasErrors.ToString());
            if (theOption >= 4) if (theDataRow.HasErrors) theResult += string.Format("RowError={0}, ", theDataRow.RowError.ToString());
            if (theOption >= 5) if (theDataRow.HasErrors)
                {
                    DataColumn[] theDataColumns = theDataRow.GetColumnsInError();
                    string theColumnsInError = "{";
                    // The list is built like the key list above: the first name bare, later ones
                    // after a comma.
                    for (int ColumnInError = theDataColumns.GetLowerBound(0); ColumnInError <= theDataColumns.GetUpperBound(0); ColumnInError++)
                        if (theColumnsInError.Length <= 1)
                            theColumnsInError += theDataColumns[ColumnInError].ColumnName;
                        else
                            theColumnsInError += ", " + theDataColumns[ColumnInError].ColumnName;

                    theColumnsInError += "}";
                    theResult += string.Format("ColumnsInError={0}, ", theColumnsInError);
                }

            if (theDataRowState == DataRowState.Deleted) theDataRow.Delete();

            return theResult;
        }

        #endregion

        #region Public: Save_DataSet_to_Database

        /// <summary>
        /// Writes every pending change in every table through one OLE DB connection, sending one
        /// SQL statement per change. Each table needs a declared primary key, and only its first
        /// key column is used to find rows. A failure in one table does not stop the later tables.
        /// </summary>
        public static DatabaseError Save_DataSet_to_Database(ref string theResult, ref DataSet theDataSet, string theDatabaseFilename)
        {
            if (theDataSet == null) return DatabaseError.DataSetError;

            OleDbConnection theConnection = new OleDbConnection();
            // The connection object is created empty and handed to Database.Open_Connection_OLEDB
            // along with the filename; the result of that call decides whether anything is
            // written.
            DatabaseError theOpenError = Database.Open_Connection_OLEDB(theConnection, theDatabaseFilename);
            // A file that can't be opened saves nothing, so the changes stay pending.
            if (theOpenError != DatabaseError.OK) return theOpenError;

            theResult = theResult + string.Format("DataSet Name={0}\r\n", theDataSet.DataSetName);
            DataTable m_ActiveTable;
            int thePrimaryKeyIndex;
            DatabaseError theSaveError = DatabaseError.OK;

            for (int TableCount = 0; TableCount < theDataSet.Tables.Count; TableCount++)
            {
                m_ActiveTable = theDataSet.Tables[TableCount];
                theResult = theResult + string.Format("Table[{0}] Name={1}\r\n", TableCount, m_ActiveTable.TableName);

                // PrimaryKey[0] throws on a table with no declared key, so a table loaded without
                // key information can't be saved through here.
                thePrimaryKeyIndex = m_ActiveTable.PrimaryKey[0].Ordinal;

                DatabaseError theTableError = Save_DataTable_to_Database(ref theResult, ref theConnection, ref m_ActiveTable, thePrimaryKeyIndex);
                if (theTableError != DatabaseError.OK) theSaveError = theTableError;
            }

            Database.Close_Connection_OLEDB(theConnection);
            // OK, or the error of the last command that failed; its row stays pending.
            return theSaveError;
        }

        /// <summary>
        /// Logs the key column name, then hands every row to Save_DataRow_to_Database in table
        /// order. Returns OK, or the error of the last row that failed.
        /// </summary>
        public static DatabaseError Save_DataTable_to_Database(ref string theResult, ref OleDbConnection theConnection, ref DataTable theDataTable, int thePrimaryKeyIndex)
        {
            DatabaseError eResult = DatabaseError.OK;
            DataRow theDataRow;
            string theTableName;
            string theKeyname;
            int theAutoKey;


            theTableName = theDataTable.TableName;
            theKeyname = theDataTable.Columns[thePrimaryKeyIndex].ColumnName;
            theResult = theResult + " PrimaryKeys={";
            theResult = theResult + theKeyname; 
            theResult = theResult + "}\r\n";
            theAutoKey = Adapter.CalculateAutoNumberPrimaryKey(ref theDataTable, thePrimaryKeyIndex);

            // Updates and inserts are accepted in place; a delete, once sent, takes its row out of
            // Rows, so the same index is then walked again for the row that moved up.
            for (int TestRow = 0; TestRow < theDataTable.Rows.Count; TestRow++)
            {
                theDataRow = theDataTable.Rows[TestRow];
                // The log shows each row's state before it is saved, e.g. Row[2] Status=Deleted.
                theResult = theResult + string.Format("Row[{0}] Status={1}\r\n", TestRow, theDataRow.RowState.ToString());

                // The same row object comes back from the call; its state afterwards shows whether
                // it was accepted.
                DatabaseError eRow = Save_DataRow_to_Database(ref theResult, ref theConnection, ref theDataRow, thePrimaryKeyIndex);
                if (eRow != DatabaseError.OK) eResult = eRow;
                if (theDataRow.RowState == DataRowState.Detached) TestRow--;
            }

            theResult = theResult + "Save table=" + theTableName + "\r\n";
            return eResult;
        }

        /// <summary>
        /// Dispatches one row by its RowState: Modified goes to UPDATE, Deleted to DELETE and Added
        /// to INSERT. Unchanged and Detached rows send nothing and return OK.
        /// </summary>
        public static DatabaseError Save_DataRow_to_Database(ref string theResult, ref OleDbConnection theConnection, ref DataRow theDataRow, int thePrimaryKeyIndex)
        {
            DatabaseError eResult = DatabaseError.OK;

            DataTable theDataTable = theDataRow.Table;

            switch (theDataRow.RowState)
            {
                case DataRowState.Modified:
                    {
                        eResult = Update_DataRow_in_Database(ref theResult, ref theConnection, ref theDataRow, thePrimaryKeyIndex);
                        break;
                    }
                case DataRowState.Deleted:
                    eResult = Delete_DataRow_in_Database(ref theResult, ref theConnection, ref theDataRow, thePrimaryKeyIndex);
                    break;
                case DataRowState.Added:
                    eResult = Insert_DataRow_in_Database(ref theResult, ref theConnection, ref theDataRow, thePrimaryKeyIndex);
                    break;
                default:
                    break;
            };
            return eResult;
        }

        /// <summary>
        /// Sends one UPDATE per column, each setting a single column on the row found by its key,
        /// so a row with five columns costs four statements. Column 0 is never written, whatever
        /// thePrimaryKeyIndex is. Every non-empty value goes in as quoted text, and the row is
        /// accepted only when every statement succeeds.
        /// </summary>
        public static DatabaseError Update_DataRow_in_Database(ref string theResult, ref OleDbConnection theConnection, ref DataRow theDataRow, int thePrimaryKeyIndex)
        {
            DatabaseError eResult;

            DataTable theDataTable = theDataRow.Table;

            string theTableName;
            string theColumnName;
            string theData;

            string theCommand;
            string theKeyname = theDataRow.Table.Columns[thePrimaryKeyIndex].ColumnName;
            bool theAutoIncrement = theDataRow.Table.Columns[thePrimaryKeyIndex].AutoIncrement;
            DataSetDateTime theDateTimeMode = theDataRow.Table.Columns[thePrimaryKeyIndex].DateTimeMode;

            string theKeyData;

            theTableName = theDataTable.TableName;
            // The key is read from the row's current values, so the WHERE clause matches the key
            // as it is now, not as it was when the row was loaded.
            theKeyData = Format_Key_Literal(theDataTable.Columns[thePrimaryKeyIndex], theDataRow[thePrimaryKeyIndex]);


            eResult = DatabaseError.OK;

            for (int Column = 1; Column < theDataTable.Columns.Count; Column++)
            {
                theColumnName = theDataTable.Columns[Column].ColumnName;
                theData = theDataRow[Column].ToString();

                // Example: O'Hara becomes SET Name='O''Hara'. DBNull and an empty string both have
                // empty text and take the NULL branch, so an empty string is stored as NULL.
                if (theData.Length > 0)
                {
                    theData = theDataRow[Column].ToString().Replace("'", "''");
                    theCommand = string.Format("UPDATE {0} SET {1}='{2}' WHERE {3} = {4};", theTableName, theColumnName, theData, theKeyname, theKeyData);
                }
                else
                {
                    theData = "NULL";
                    theCommand = string.Format("UPDATE {0} SET {1}={2} WHERE {3} = {4};", theTableName, theColumnName, theData, theKeyname, theKeyData);
                }

                // A failed column's error is kept, so the row stays Modified and is sent again on
                // the next save.
                DatabaseError eColumn = Schema.SQL_Command(theConnection, theCommand);
                if (eColumn != DatabaseError.OK) eResult = eColumn;
            }
            // AcceptChanges makes the row Unchanged, so the next save skips it.
            if (eResult == DatabaseError.OK) theDataRow.AcceptChanges();

            return eResult;
        }

        /// <summary>
        /// Example: an Int32 key 12 in table Log with key column Id gives DELETE FROM Log WHERE Id
        /// = 12;.
        /// </summary>
        public static DatabaseError Delete_DataRow_in_Database(ref string theResult, ref OleDbConnection theConnection, ref DataRow theDataRow, int thePrimaryKeyIndex)
        {
            DatabaseError eResult;
            DataTable theDataTable = theDataRow.Table;
            string theTableName = theDataTable.TableName;
            string theKeyData;
            string theKeyname = theDataRow.Table.Columns[thePrimaryKeyIndex].ColumnName;

            // The key of a Deleted row can only be read after restoring it. The row is deleted
            // again straight after, and accepted once the DELETE succeeds, so it leaves the table
            // and is not sent again on the next save.
            theDataRow.RejectChanges();
            theKeyData = Format_Key_Literal(theDataTable.Columns[thePrimaryKeyIndex], theDataRow[thePrimaryKeyIndex]);
            theDataRow.Delete();

            string theCommand = string.Format("DELETE FROM {0} WHERE {1} = {2};", theTableName, theKeyname, theKeyData);

            eResult = Schema.SQL_Command(theConnection, theCommand);
            if (eResult == DatabaseError.OK) theDataRow.AcceptChanges();

            return eResult;
        }

        /// <summary>
        /// Turns a key value into SQL literal text. Numeric column types go in bare, in invariant
        /// culture, so 2.5 stays 2.5, and a null or DBNull numeric key becomes NULL. Every other
        /// type is quoted with its apostrophes doubled, so O'Neil gives 'O''Neil', and a null or
        /// DBNull value gives ''.
        /// </summary>
        private static string Format_Key_Literal(DataColumn theColumn, object theValue)
        {
            string theData = Convert.ToString(theValue, System.Globalization.CultureInfo.InvariantCulture) ?? "";

            switch (Type.GetTypeCode(theColumn.DataType))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64:
                case TypeCode.UInt16:
                case TypeCode.UInt32:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    if (theValue != null && theValue != DBNull.Value) return theData;
                    return "NULL";
                default:
                    return "'" + theData.Replace("'", "''") + "'";
            }
        }

        /// <summary>
        /// Builds one INSERT INTO table VALUES (...) that lists every column in table order without
        /// column names, so the DataTable's column order must match the table in the file. Column 0
        /// gets the new key number, which is also written into the row. The row is accepted only if
        /// the command succeeds.
        /// </summary>
        public static DatabaseError Insert_DataRow_in_Database(ref string theResult, ref OleDbConnection theConnection, ref DataRow theDataRow, int thePrimaryKeyIndex)
        {
            DatabaseError eResult;

            DataTable theDataTable = theDataRow.Table;
            string theTableName = theDataTable.TableName;
            string theColumnName;
            string theData;
            string theKeyname = theDataRow.Table.Columns[thePrimaryKeyIndex].ColumnName;

            int theAutoKey;

            string theCommand;

            theCommand = string.Format("INSERT INTO {0} VALUES (", theTableName);

            // The new key is one more than the largest integer key already in the table, so keys
            // 3, 7 and 5 give 8. The row being inserted is itself in the table, so its own key
            // takes part in that maximum; the row takes the new key, so it stays the file's key.
            theAutoKey = CalculateAutoNumberPrimaryKey(ref theDataTable, thePrimaryKeyIndex);
            theAutoKey++;
            // Column 0 is written whatever thePrimaryKeyIndex says, so that column must accept an
            // Int32.
            theDataRow[0] = theAutoKey;

            for (int Column = 0; Column < theDataTable.Columns.Count; Column++)
            {
                theColumnName = theDataTable.Columns[Column].ColumnName;

                if (Column == 0)
                {
                    // Column 0 reuses the computed key instead of reading the row back.
                    theData = theAutoKey.ToString();
                }
                else
                {
                    // Numbers go in bare, so they are written in invariant form: 1.5, not 1,5.
                    // Dates are quoted text, read in the machine's culture.
                    theData = (theDataRow[Column] is DateTime) ? theDataRow[Column].ToString() : Convert.ToString(theDataRow[Column], System.Globalization.CultureInfo.InvariantCulture);
                }

                // Now we have two options, either theDataValue == Null Value or Not
                // NULL vs. string vs. numbers need specific formatting
                System.Type m_DataType = theDataTable.Columns[Column].DataType;
                string theDataTypeName = m_DataType.Name;

                if (Column > 0) theCommand = theCommand + ", ";

                // Empty text, from DBNull or an empty string, is written as a bare NULL.
                if (theData.Length == 0)
                {
                    theCommand = theCommand + string.Format("NULL");
                }
                else
                {
                    // CalculateFormat picks the quoting from the column type's short name: String
                    // gives 'Ann', Int32 gives 42 and Boolean gives 'True'. Apostrophes inside the
                    // value are doubled either way.
                    string theFormat = CalculateFormat(theDataTypeName);
                    theCommand = theCommand + string.Format(theFormat, theData.Replace("'", "''"));
                }

            }
            theCommand = theCommand + ");";

            // The whole row goes in one statement, so it is stored either entirely or not at all.
            eResult = Schema.SQL_Command(theConnection, theCommand);
            // As with update, a failed INSERT leaves the row Added, to be sent on the next save.
            if (eResult == DatabaseError.OK) theDataRow.AcceptChanges();
            return eResult;
        }

        /// <summary>
        /// Returns the largest primary key value that parses as an Int32, or 0 for an empty table.
        /// Null, non-numeric, out-of-range and negative values count as 0 and never raise the
        /// result. A Deleted row not yet saved counts with its original key.
        /// </summary>
        public static int CalculateAutoNumberPrimaryKey(ref DataTable theDataTable, int thePrimaryKeyColumnNumber)
        {
            int theAutoKey = 0;
            int temp;
            DataRow theDataRow;

            for (int TestRow = 0; TestRow < theDataTable.Rows.Count; TestRow++)
            {
                theDataRow = theDataTable.Rows[TestRow];

                try
                {
                    // Example: key values "12", DBNull and "x" read as 12, 0 and 0, so the result
                    // is 12.
                    temp = (Convert.ToInt32(theDataRow[thePrimaryKeyColumnNumber, theDataRow.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Default].ToString()));
                }
                catch
                {
                    temp = 0;
                }

                if (temp > theAutoKey) theAutoKey = temp;
            }
            return theAutoKey;
        }

        /// <summary>
        /// Maps a .NET type name to a format string for one SQL value. Text, date, time, char, byte
        /// and boolean types are quoted; the integer and floating-point types are left bare. An
        /// unlisted name such as Guid or Byte[] still gets quotes, but first shows a modal message
        /// box, so a save waits on the user.
        /// </summary>
        public static string CalculateFormat(string theTypeName)
        {
            string theFormat;

            switch (theTypeName)
            {
                default:
                    {
                        theFormat = "'{0}'";
                        MessageBox.Show(string.Format("Type {0} Has Occurred During Database Updatate, Software Maintenance Required", theTypeName));
                        break;
                    }

                case "String":
                case "DateTime":
                case "TimeSpan":
                case "Char":
                case "Byte":
                case "Boolean":
                    {
                        theFormat = "'{0}'";
                        break;
                    }
                case "int":
                case "Int16":
                case "Int32":
                case "Int64":
                case "UInt16":
                case "UInt32":
                case "UInt64":
                case "Single":
                case "Double":
                case "Decimal":
                    {
                        theFormat = "{0}";
                        break;
                    }

            }
            return theFormat;
        }

        #endregion

        #region Public: Load_Database

        /// <summary>
        /// Fills a DataTable from one table, or from theQuery when one is given, on a connection
        /// opened and closed here. The table handed back belongs to a new DataSet created inside; a
        /// DataTable can belong to only one DataSet at a time. Failures append APP.ShowException
        /// text and return AdapterError, CommandError or DataSetError depending on the step that
        /// failed.
        /// </summary>
        public static DatabaseError Load_DataTable(ref string theMessages, ref DataTable theDataTable, string theDatabaseFilename, string theDatabaseTableName, string theQuery = "")
        {
            DatabaseError eResult = DatabaseError.OK;
            if (theDatabaseFilename.Length == 0) return DatabaseError.DataSourceError;
            if (theDatabaseTableName.Length == 0) return DatabaseError.TableNameError;

            // must be open to check if the schema in theDataSet already exist
            string theConnectionString;
            OleDbConnection m_DbConnection;
            theConnectionString = Database.Create_ConnectionString_OLEDB(theDatabaseFilename);
            m_DbConnection = new OleDbConnection(theConnectionString);

            // The connection is opened before Fill, so Fill leaves it open and the close below is
            // what ends it.
            eResult = Database.Open_Connection_OLEDB(m_DbConnection, theDatabaseFilename);
            if (eResult != DatabaseError.OK) return eResult;

            // If theQuery is blank build new query else use existing query
            string theCommand;
            // When theQuery is given, theDatabaseTableName only names the result: query Select Id
            // from Log with name Recent yields a table called Recent.
            if (theQuery.Length == 0)
            {
                theCommand = string.Format("Select * from {0}", theDatabaseTableName);
            }
            else
            {
                theCommand = theQuery;
            }


            OleDbDataAdapter m_DbAdapter;
            try
            {
                m_DbAdapter = new OleDbDataAdapter(theCommand, m_DbConnection);
            }
            catch (Exception Ex)
            {
                theMessages = theMessages + APP.ShowException(Ex);
                return DatabaseError.AdapterError;
            }

            OleDbCommandBuilder m_DbCommandBuilder;
            try
            {
                m_DbCommandBuilder = new OleDbCommandBuilder(m_DbAdapter);
            }
            catch (Exception Ex)
            {
                theMessages = theMessages + APP.ShowException(Ex);
                return DatabaseError.CommandError;
            }


            //Create/Update and fill theDataSet using the adapter, and the connection
            try
            {
                DataSet theDataSet = new DataSet();
                if (theDatabaseTableName.Length > 0) m_DbAdapter.Fill(theDataSet, theDatabaseTableName);
                else
                {
                    m_DbAdapter.Fill(theDataSet);
                }
                theDataTable = theDataSet.Tables[theDatabaseTableName];
            }
            catch (Exception Ex)
            {
                theMessages = theMessages + APP.ShowException(Ex);
                return DatabaseError.DataSetError;
            }

            // always close the connection
            eResult = Database.Close_Connection_OLEDB(m_DbConnection);
            if (eResult != DatabaseError.OK)
            {
                return eResult;
            }
            return eResult;
        }
        #endregion

        #region Public: Load DataSet from Database using DataAdapter Query
        /// <summary>
        /// Like Load_DataTable, but fills the caller's DataSet, which must already exist, with
        /// whatever tables the query yields. It also hands back the adapter with its command
        /// builder attached, for later updates. Filling with no table name fills a table called
        /// Table, or adds rows to it if it already exists. The connection is closed on return, and
        /// a later Update on the adapter opens and closes it itself.
        /// </summary>
        public static DatabaseError Load_DataSet(ref string theResult, ref DataSet theDataSet, ref OleDbDataAdapter theDataAdapter, string theDatabaseFilename, string theQuery)
        {
            DatabaseError eResult = DatabaseError.OK;

            if (theDatabaseFilename.Length == 0) return DatabaseError.DataSourceError;

            // must be open to check if the schema in theDataSet already exist
            string theConnectionString;
            OleDbConnection m_DbConnection;
            theConnectionString = Database.Create_ConnectionString_OLEDB(theDatabaseFilename);
            m_DbConnection = new OleDbConnection(theConnectionString);

            eResult = Database.Open_Connection_OLEDB(m_DbConnection, theDatabaseFilename);
            if (eResult != DatabaseError.OK) return eResult;

            try
            {
                // Replaces the ref adapter, so any adapter the caller passed in is not used.
                theDataAdapter = new OleDbDataAdapter(theQuery, m_DbConnection);
            }
            catch (Exception Ex)
            {
                theResult = theResult + APP.ShowException(Ex);
                return DatabaseError.AdapterError;
            }

            OleDbCommandBuilder m_DbCommandBuilder;
            try
            {
                // The builder attaches itself to the adapter so that Update can generate INSERT,
                // UPDATE and DELETE commands from the SELECT; for updates and deletes the SELECT
                // must return a key column.
                m_DbCommandBuilder = new OleDbCommandBuilder(theDataAdapter);
            }
            catch (Exception Ex)
            {
                theResult = theResult + APP.ShowException(Ex);
                return DatabaseError.CommandError;
            }

            //Create/Update and fill theDataSet using the adapter, and the connection
            try
            {
                theDataAdapter.Fill(theDataSet);
            }
            catch (Exception Ex)
            {
                theResult = theResult + APP.ShowException(Ex);
                return DatabaseError.DataSetError;
            }

            // always close the connection
            eResult = Database.Close_Connection_OLEDB(m_DbConnection);
            if (eResult != DatabaseError.OK)
            {
                return eResult;
            }
            return eResult;
        }
        #endregion

        #region Public: Read Schema
        /// <summary>
        /// Reads the Tables schema collection into theSchemaTable. A closed connection is first
        /// given a connection string built from the filename and opened, with the INI file written
        /// first for .txt sources; an already open connection is used as it is. Either way the
        /// connection is closed before returning. Failures to open throw.
        /// </summary>
        public static DatabaseError Load_Schema(ref string theResult, ref DataTable theSchemaTable, OleDbConnection theConnection, string theDatabaseFilename)
        {
            if (theDatabaseFilename.Length == 0) return DatabaseError.DataSourceError;

            if (theConnection.State == ConnectionState.Closed)
            {
                // assign connectionstring
                theConnection.ConnectionString = Database.Create_ConnectionString_OLEDB(theDatabaseFilename);

                if (theDatabaseFilename.ToLower().Contains(".txt"))
                    Database.Create_Schema_INI_File(theDatabaseFilename);

                // open connection
                theConnection.Open();
            }

            // Create an ADO.Net dataset (theDataSet) to hold the records from Database, schema, tables, columns, rows, etc.
            theSchemaTable = theConnection.GetSchema("Tables");
            theConnection.Close();

            return DatabaseError.OK;
        }

        #endregion

        #region Public: Load or Save DataSet from XML File

        /// <summary>
        /// Lets the user pick a schema file and merges its tables, columns and constraints into
        /// theDataSet, creating the DataSet first if it is null. Cancelling returns
        /// DataSourceError, and the DataSet keeps its contents, though a null one has already been
        /// replaced.
        /// </summary>
        public static DatabaseError Load_XML_Schema_to_DataSet(ref string theResult, ref DataSet theDataSet)
        {
            DatabaseError eResult;
            DialogResult theResponse;
            string theFilename;

            OpenFileDialog m_OpenFileDialog = new OpenFileDialog();

            m_OpenFileDialog.CheckFileExists = true;
            m_OpenFileDialog.CheckPathExists = true;
            m_OpenFileDialog.RestoreDirectory = true;
            m_OpenFileDialog.Title = "Open File: XML Schema";

            m_OpenFileDialog.Filter = "XML Schema|*.xml;*.xsd;*.xslt";

            if(theDataSet == null) theDataSet = new DataSet();

            theResponse = m_OpenFileDialog.ShowDialog();
            if (theResponse == DialogResult.OK)
            {
                theFilename = m_OpenFileDialog.FileName;
            }
            else
            {
                return DatabaseError.DataSourceError;
            }



            // Errors from reading the chosen file are not caught and reach the caller.
            theDataSet.ReadXmlSchema(theFilename);

            eResult = DatabaseError.OK;

            return eResult;
        }

        /// <summary>
        /// Same dialog pattern for data, starting in Globals.ConfigFileDirectory: the chosen .xml
        /// file's rows are read into theDataSet. ReadXml uses a schema held inline in the file or
        /// already in the DataSet, and infers one otherwise.
        /// </summary>
        public static DatabaseError Load_XML_Database_to_DataSet(ref string theResult, ref DataSet theDataSet)
        {
            DatabaseError eResult;
            DialogResult theResponse;
            string theFilename;

            OpenFileDialog m_OpenFileDialog = new OpenFileDialog();

            m_OpenFileDialog.CheckFileExists = true;
            m_OpenFileDialog.CheckPathExists = true;

            m_OpenFileDialog.InitialDirectory = Globals.ConfigFileDirectory;

            m_OpenFileDialog.RestoreDirectory = true;
            m_OpenFileDialog.Title = "Open File: XML Database";
            m_OpenFileDialog.Filter = "";

            m_OpenFileDialog.Filter += "XML Database|*.xml";

            if (theDataSet == null) theDataSet = new DataSet();

            theResponse = m_OpenFileDialog.ShowDialog();
            if (theResponse == DialogResult.OK)
            {
                theFilename = m_OpenFileDialog.FileName;
            }
            else
            {
                return DatabaseError.DataSourceError;
            }


 
            theDataSet.ReadXml(theFilename);

            eResult = DatabaseError.OK;

            return eResult;
        }

        /// <summary>
        /// Asks for a target file and writes theDataSet's data as XML. WriteXml given only a
        /// filename writes no schema, so reading the file back relies on a schema loaded or
        /// inferred at that time. Cancelling returns DataSourceError and writes nothing.
        /// </summary>
        public static DatabaseError Save_DataSet_to_XML_Database(ref string theResult, ref DataSet theDataSet)
        {
            DatabaseError eResult;
            DialogResult theResponse;
            string theFilename;

            SaveFileDialog m_SaveFileDialog = new SaveFileDialog();

            m_SaveFileDialog.CheckFileExists = true;
            m_SaveFileDialog.CheckPathExists = true;
            m_SaveFileDialog.RestoreDirectory = true;
            m_SaveFileDialog.Title = "Save File: XML Database";
            m_SaveFileDialog.Filter =  "XML Files | *.xml";

            theResponse = m_SaveFileDialog.ShowDialog();
            if (theResponse == DialogResult.OK)
            {
                theFilename = m_SaveFileDialog.FileName;

                theDataSet.WriteXml(theFilename);
                eResult = DatabaseError.OK;
            }
            else
            {
                eResult = DatabaseError.DataSourceError;
            }
            return eResult;
        }

        /// <summary>
        /// Writes only theDataSet's structure, as an XML schema, to the chosen file. A null DataSet
        /// is first replaced by an empty one, which writes a schema with no tables. Cancelling
        /// returns DataSourceError.
        /// </summary>
        public static DatabaseError Save_DataSet_Schema_to_XML(ref string theResult, ref DataSet theDataSet)
        {
            DatabaseError eResult;
            DialogResult theResponse;
            string theFilename;

            SaveFileDialog m_SaveFileDialog = new SaveFileDialog();

            m_SaveFileDialog.CheckFileExists = true;
            m_SaveFileDialog.CheckPathExists = true;
            m_SaveFileDialog.RestoreDirectory = true;
            m_SaveFileDialog.Title = "Save File: XML Schema";
            m_SaveFileDialog.Filter =  "XML Files | *.xml;*.xsd";

            if (theDataSet == null) theDataSet = new DataSet();


            theResponse = m_SaveFileDialog.ShowDialog();
            theFilename = m_SaveFileDialog.FileName;
            if (theResponse == DialogResult.OK)
            {
                theFilename = m_SaveFileDialog.FileName;

                theDataSet.WriteXmlSchema(theFilename);
                eResult = DatabaseError.OK;
            }
            else
            {
                eResult = DatabaseError.DataSourceError;
            }
            return eResult;
        }
        #endregion


        #region Public: Update_CallHistory()
        /// <summary>
        /// Changes a key/value table through the adapter and its command builder instead of
        /// hand-built SQL. After the fill it writes theCallsign into DBValue of the second row
        /// (index 1) and adds a row with DBKey set to theBand and DBValue set to theMode. The table
        /// therefore needs at least two rows, DBKey and DBValue columns, and a primary key so the
        /// builder can generate the UPDATE. The connection must already be open, and it stays open.
        /// </summary>
        public static DatabaseError Update_Database(ref string theResult, OleDbConnection theConnection, string theDatabaseTableName, string theCallsign, string theBand, string theMode)
        {
            string theCommand;
            string theData;

            int theFillCount;

            DataSet theDataSet = new DataSet();
            DataTable m_DataTable;
            DataRow m_DataRow;

            if (theDatabaseTableName.Length == 0) return DatabaseError.TableNameError;
            if (theConnection.State != ConnectionState.Open) return DatabaseError.ConnectionStateError;

            // we use the supplied configuration table name
            theCommand = "Select * from " + theDatabaseTableName;

            OleDbDataAdapter m_DbAdapter;
            try
            {
                m_DbAdapter = new OleDbDataAdapter(theCommand, theConnection);
            }
            catch(Exception Ex)
            {
                theResult = theResult + APP.ShowException(Ex);
                return DatabaseError.AdapterError;
            }

            OleDbCommandBuilder m_DbCommandBuilder;
            try
            {
                m_DbCommandBuilder = new OleDbCommandBuilder(m_DbAdapter);
            }
            catch (Exception Ex)
            {
                theResult = theResult +APP.ShowException(Ex);
                return DatabaseError.CommandError;
            }
 
            //Create and fill theDataSet using the adapter, and the connection
            try
            {
                theFillCount = m_DbAdapter.Fill(theDataSet, theDatabaseTableName);
            }
            catch (Exception Ex)
            {
                theResult = theResult + APP.ShowException(Ex);
                return DatabaseError.DataSetError;
            }

            theResult = theResult + string.Format("FillCount={0}\r\n", theFillCount);
            theResult = theResult + Display_DataSet_Details(ref theDataSet);

            theData = theCallsign;
            m_DataRow = theDataSet.Tables[theDatabaseTableName].Rows[1];
            m_DataRow["DBValue"] = theData;
            m_DataRow = theDataSet.Tables[theDatabaseTableName].NewRow();
            m_DataRow["DBKey"] = theBand;
            m_DataRow["DBValue"] = theMode;
            theDataSet.Tables[theDatabaseTableName].Rows.Add(m_DataRow);


            // Update sends the changed row as an UPDATE and the new row as an INSERT, accepting
            // each row that succeeds; errors here are not caught.
            m_DbAdapter.Update(theDataSet, theDatabaseTableName);

            // Tables[0] is the same table, the only one in this DataSet. Clearing it before the
            // refill means the second dump shows only what the file holds now.
            theDataSet.Tables[0].Clear();
            theFillCount = m_DbAdapter.Fill(theDataSet, theDatabaseTableName);
            theResult = theResult + Display_DataSet_Details(ref theDataSet);

            return DatabaseError.OK;
        }
        #endregion

    }
}
