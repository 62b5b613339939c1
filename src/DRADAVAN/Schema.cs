/*
 * Creates, inspects and reports database schemas through OLE DB and ADOX. Building a database
 * starts with an empty file and then reads a config source: Database.Get_TableNames lists its
 * tables, and each table's rows (FieldName, DataTypeDB, FieldLength, Description) define one
 * column. The columns are created either by CREATE/ALTER TABLE statements or by ADOX Table and
 * Column objects, and field descriptions are then written through ADOX. Other methods build an
 * in-memory DataTable from a config table, fetch the "Tables" schema collection, and format schema
 * collections and DataTable metadata as text. Most methods return a DatabaseError code and append
 * messages to a caller-supplied ref string, so one string can collect messages from several calls.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;

using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using ADODB;
using ADOX;

namespace DRADAVAN
{
    /// <summary>
    /// Stateless static helpers: every method works only on its arguments, its own connections and,
    /// in Display_Schema, a Schema.txt file in the working directory.
    /// </summary>
    public class Schema
    {
        /// <summary>
        /// Opens its own connection to the file, runs the text with ExecuteNonQuery and closes the
        /// connection again. The command runs whatever the open returned, so a failed open shows up
        /// as the exception from the command and comes back as ExceptionOccurred. The exception
        /// message is not passed back to the caller.
        /// </summary>
        public static DatabaseError SQL_Command(
            string theDatabaseFullpath,
            string theCommand
            )
        {
            // Function: SQL_Command()
            // Params: string theDatabaseFullpath, 
            //         string theCommand  <= could actually be a script
            // Desc: given a SQL DDL command in theCommand (such as CREATE)
            //       and a valid Database file, attempt to execute the 
            //       SQL DDL command
            //       NOTE: this function does NOT look at or care
            //             about config file, this function does NOT
            //             care how the database schema was created
            //             it will simply attempt to execute the SQL DDL command


            DatabaseError e;
            OleDbCommand m_Cmd_OLEDB;

            string theResult;

            OleDbConnection m_Conn_OLEDB = new OleDbConnection();
            // The code from the open is replaced by the outcome of the command below.
            e = Database.Open_Connection_OLEDB(m_Conn_OLEDB, theDatabaseFullpath);

            try
            {

                m_Cmd_OLEDB = new OleDbCommand(theCommand, m_Conn_OLEDB);
                m_Cmd_OLEDB.ExecuteNonQuery();
                e = DatabaseError.OK;
            }
            catch (Exception eError)
            {
                e = DatabaseError.ExceptionOccurred;
                theResult = eError.Message;
            }

            // The catch swallows every exception, so this close runs after success and after
            // failure alike.
            Database.Close_Connection_OLEDB(m_Conn_OLEDB);
            return e;
        }
        /// <summary>
        /// Same execution as the overload above, but on a connection the caller owns: nothing here
        /// opens or closes it. This lets the DDL builders below run many statements over one open
        /// connection.
        /// </summary>
        public static DatabaseError SQL_Command(
            OleDbConnection theConnection,
            string theCommand
            )
        {
            // Function: SQL_Command()
            // Params: OleDbConnection theConnection, 
            //         string theCommand  <= could actually be a script
            // Desc: given a SQL DDL command in theCommand (such as CREATE)
            //       and an open connection, attempt to execute the 
            //       SQL DDL command
            //       NOTE: this function does NOT look at or care
            //             about config file, this function does NOT
            //             care how the database schema was created
            //             it will simply attempt to execute the SQL DDL command


            DatabaseError e;
            OleDbCommand m_Cmd_OLEDB;

            string theResult;

            try
            {

                m_Cmd_OLEDB = new OleDbCommand(theCommand, theConnection);
                m_Cmd_OLEDB.ExecuteNonQuery();
                e = DatabaseError.OK;
            }
            catch (Exception eError)
            {
                e = DatabaseError.ExceptionOccurred;
                theResult = eError.Message;
            }

            return e;
        }
        /// <summary>
        /// Replaces any existing file with an empty one, opens an OLE DB connection to it, and
        /// issues CREATE DATABASE with the filename as a quoted literal. The ref string is not
        /// written here.
        /// </summary>
        public static DatabaseError Create_EmptyDatabase_SQL_DDL(
            ref string theResult,
            string theDatabaseFilename)
        {
            if (File.Exists(theDatabaseFilename)) File.Delete(theDatabaseFilename);

            // A zero-length file is written so that the open below has a file at the path before
            // the CREATE runs.
            File.WriteAllText(theDatabaseFilename, "");

            DatabaseError e;

            OleDbConnection m_Conn_OLEDB = new OleDbConnection();
            e = Database.Open_Connection_OLEDB(m_Conn_OLEDB, theDatabaseFilename);

            string theCommand;
            // Single quotes are doubled for the SQL literal, so a path such as O'Brien.mdb becomes
            // 'O''Brien.mdb'.
            theCommand = string.Format("CREATE DATABASE '{0}'", theDatabaseFilename.Replace("'", "''"));

            // The CREATE is skipped when the open failed, and the open's error code is kept for
            // the return.
            if (e == DatabaseError.OK)
                e = SQL_Command(m_Conn_OLEDB, theCommand);

            Database.Close_Connection_OLEDB(m_Conn_OLEDB);
            // A file that didn't become a database is not left behind.
            if (e != DatabaseError.OK) File.Delete(theDatabaseFilename);

            // The result of the open is returned, or of the CREATE command when the open
            // succeeded.

            return e;
        }
        /// <summary>
        /// Wraps a name in square brackets and doubles any closing bracket inside it, so "a]b"
        /// becomes "[a]]b]" and stays one identifier. A null name throws.
        /// </summary>
        static string Quote_Identifier(string theName)
        {
            return "[" + theName.Replace("]", "]]") + "]";
        }
        /// <summary>
        /// Creates a table of up to four TEXT(255) columns on an already open connection, then
        /// checks the result by reading the table's fields back. The table name comes from the
        /// combo box's current text.
        /// </summary>
        public static DatabaseError Create_DataTable_Using_DDL(
            ref string theResult,
            OleDbConnection theConnection,
            ComboBox theComboBox,
            string theField1,
            string theField2,
            string theField3,
            string theField4)
        {
            DatabaseError e;

            OleDbCommand m_Cmd;
            string theTable;
            string m_str_SQL;
            string m_ws;
            string m_wsError;

            m_wsError = "";
            theTable = theComboBox.Text;

            // An empty table name returns DataSourceError before the connection is used.
            if (theTable.Length <= 0)
            {
                e = DatabaseError.DataSourceError;
                return e;
            }

            m_ws = "";
            // The statement is built by concatenation and each empty field name is skipped. For
            // example, table "People" with fields "Name", "City", "", "" gives Create TABLE
            // [People] ([Name] TEXT(255), [City] TEXT(255)).
            m_ws = m_ws + "Create TABLE " + Quote_Identifier(theTable) + " (";
            if (theField1.Length > 0) m_ws = m_ws + Quote_Identifier(theField1) + " TEXT(255)";
            if (theField2.Length > 0) m_ws = m_ws + ", " + Quote_Identifier(theField2) + " TEXT(255)";
            if (theField3.Length > 0) m_ws = m_ws + ", " + Quote_Identifier(theField3) + " TEXT(255)";
            if (theField4.Length > 0) m_ws = m_ws + ", " + Quote_Identifier(theField4) + " TEXT(255)";
            m_ws = m_ws + ")";

            m_str_SQL = m_ws;
            m_Cmd = new OleDbCommand(m_str_SQL, theConnection);

            try
            {
                // A failed CREATE appends the formatted exception to theResult and returns
                // CommandError, so the read-back check below does not run.
                m_Cmd.ExecuteNonQuery();
            }
            catch (Exception eError)
            {
                theResult = theResult + APP.ShowException(eError);
                e = DatabaseError.CommandError;
                return e;
            }

            m_wsError = "";

            // Reader.Display_AllFields_Connection reads the new table's fields. Only output that
            // starts with "ERROR:" counts as a failure.
            m_wsError = Reader.Display_AllFields_Connection(theConnection, theTable);
            if (m_wsError.StartsWith("ERROR:"))
            {
                // The error text is checked in order: "Table" first, then "Connection". Text
                // containing both words therefore maps to TableNameError.
                if (m_wsError.Contains("Table"))
                    e = DatabaseError.TableNameError;
                else if (m_wsError.Contains("Connection"))
                    e = DatabaseError.ConnectionStateError;
                else
                    e = DatabaseError.ReaderError;
            }
            else
            {
                e = DatabaseError.OK;
            }

            return e;
        }

        public static DatabaseError Capture_DatabaseSchema_toConfigFile(
            ref string theResult,
            string theDatabaseFilename,
            string theConfigFilename)
        {
            DatabaseError e = DatabaseError.OK;

            return e;
        }
        public static DatabaseError Create_DatabaseTableSchema_from_ConfigFile(
            ref string theResult,
            string theDatabaseFilename,
            string theDatabaseTableName,
            string theConfigFilename,
            string theConfigTableName)
        {
            DatabaseError e = DatabaseError.OK;

            return e;
        }
        public static DatabaseError Capture_DatabaseTableSchema_toConfigFile(
            ref string theResult,
            string theDatabaseFilename,
            string theDatabaseTableName,
            string theConfigFilename,
            string theConfigTableName)
        {
            DatabaseError e = DatabaseError.OK;

            return e;
        }


        /// <summary>
        /// Loads the named config table through Adapter.Load_DataTable and turns each row into a
        /// column of a fresh DataTable. The four column-name parameters let the config use other
        /// headings, with the defaults shown.
        /// </summary>
        public static DatabaseError Create_TableSchema_from_ConfigFile(
            ref string theResult,
            ref DataTable theDataTable,
            string theConfigFilename,
            string theConfigTableName,
            string theFieldNameColumn = "FieldName",
            string theDataTypeSystemColumn = "DataTypeSystem",
            string theUnitsColumn = "Units",
            string theTypeCodeColumn = "TypeCode")
        {
            DatabaseError e;
            string m_wsError = "";

            DataTable theConfigData = new DataTable();
            e = Adapter.Load_DataTable(ref m_wsError, ref theConfigData, theConfigFilename, theConfigTableName, "");
            // When the load fails, its message is appended and its code returned, and theDataTable
            // is left as the caller passed it.
            if (e != DatabaseError.OK)
            {
                theResult = theResult + m_wsError;
                return e;
            }

            DataRow theConfigLine;
            DataColumn theColumn;

            string theFieldName;
            string theDataType;
            string theUnits;
            string theTypeCode;

            int iMAX = theConfigData.Rows.Count;

            // The caller's table is replaced only after the config loaded successfully.
            theDataTable = new DataTable();

            for (int iLine = 0; iLine < iMAX; iLine++)
            {
                theConfigLine = theConfigData.Rows[iLine];

                // Each named config column must exist, or the DataRow indexer throws. None of
                // these lookups is inside a try.
                theFieldName = theConfigLine[theFieldNameColumn].ToString();
                theDataType = theConfigLine[theDataTypeSystemColumn].ToString();
                theUnits = theConfigLine[theUnitsColumn].ToString();
                theTypeCode = theConfigLine[theTypeCodeColumn].ToString();

                // A row with an empty FieldName is skipped and adds no column.
                if (theFieldName != string.Empty)
                {
                    theColumn = new DataColumn();
                    theColumn.ColumnName = theFieldName;
                    // DataTypeSystem must be a type name that System.Type.GetType can resolve,
                    // such as "System.Double" or "System.String".
                    theColumn.DataType = System.Type.GetType(theDataType);

                    // Units and TypeCode travel with the column as extended properties, which
                    // Display_Schema(ref DataTable) prints. A repeated FieldName makes Columns.Add
                    // throw, and that is not caught here.
                    theColumn.ExtendedProperties.Add("Units", theUnits);
                    theColumn.ExtendedProperties.Add("TypeCode", theTypeCode);

                    theDataTable.Columns.Add(theColumn);
                }
            }

            e = DatabaseError.OK;

            return e;
        }

        /// <summary>
        /// Returns the OLE DB "Tables" schema collection for a database file in theDataTable. Each
        /// failure sets theDataTable to null, returns a code and appends one "Error:" line to
        /// theResult.
        /// </summary>
        public static DatabaseError Get_SchemaTable_from_Database(
            ref string theResult,
            ref DataTable theDataTable,
            string theDatabaseFilename)
        {
            DatabaseError e;
            string theConnectionString;
            string theLine = "";

            // An empty filename or an empty connection string from
            // Database.Create_ConnectionString_OLEDB stops here with DataSourceError, before any
            // connection exists.
            if (theDatabaseFilename.Length <= 0)
            {
                theDataTable = null;
                e = DatabaseError.DataSourceError;
                theLine = string.Format("Error: {0}, No Database Filename\r\n", e.ToString());
                theResult = theResult + theLine;
                return e;
            }

            theConnectionString = Database.Create_ConnectionString_OLEDB(theDatabaseFilename);
            if (theConnectionString.Length <= 0)
            {
                theDataTable = null;
                e = DatabaseError.DataSourceError;
                theLine = string.Format("Error: {0}, No Connection String\r\n", e.ToString());
                theResult = theResult + theLine;
                return e;
            }

            OleDbConnection m_Connection = new OleDbConnection(theConnectionString);

            // A text-file data source gets a schema ini file from Database.Create_Schema_INI_File
            // before it is opened, and the file is removed after a successful read.
            if (m_Connection.DataSource.ToLower().Contains(".txt"))
                Database.Create_Schema_INI_File(m_Connection.DataSource);

            try
            {
                theDataTable = new DataTable();
                m_Connection.Open();
                // GetSchema("Tables") gives one row per table or view, with columns such as
                // TABLE_NAME and TABLE_TYPE that Show_Tables_All reads. It replaces the empty
                // table created just above.
                theDataTable = m_Connection.GetSchema("Tables");
                m_Connection.Close();

                if (m_Connection.DataSource.ToLower().Contains(".txt"))
                    Database.Remove_Schema_INI_File(m_Connection.DataSource);

                e = DatabaseError.OK;
                theLine = "";

                return e;
            }
            catch (Exception eError)
            {
                // Any exception from the open or the schema read comes back as ExceptionOccurred,
                // with the exception message appended.
                theDataTable = null;
                e = DatabaseError.ExceptionOccurred;
                theLine = string.Format("Error: {0}, {1}\r\n", e.ToString(), eError.Message);
                theResult = theResult + theLine;
                return e;
            }
        }

        /// <summary>
        /// Builds a whole database from a config source in two passes. The first pass runs CREATE
        /// TABLE and ALTER TABLE ADD statements over one OLE DB connection. The second pass opens
        /// an ADOX catalog and writes each field's Description. The database file itself comes from
        /// Create_EmptyDatabase, so an existing file at the path is deleted first.
        /// </summary>
        public static DatabaseError Create_DatabaseSchema_DDL_from_ConfigFile(
            ref string theResult,
            string theDatabaseFilename,
            string theConfigFilename)
        {
            DatabaseError e = DatabaseError.OK;
            // assumption: no validation performed on source DataTable 

            string theLine = "";

            e = Create_EmptyDatabase(ref theLine, theDatabaseFilename);
            theResult = theResult + theLine;
            // If the empty database could not be created, the method stops with that code and
            // nothing else is attempted.
            if (e != DatabaseError.OK) return e;

            ArrayList aTableNames = Database.Get_TableNames(theConfigFilename);
            DataTable theDataTable;
            DataRow theConfigLine;

            string theConnectionString = Database.Create_ConnectionString_OLEDB(theDatabaseFilename);
            OleDbConnection Conn_OLEDB = new OleDbConnection(theConnectionString);
            // One connection is opened here and shared by every statement of the first pass. It is
            // closed after the loop.
            Database.Open_Connection_OLEDB(Conn_OLEDB, theDatabaseFilename);

            string theConfigTableName, theLoadTableName, theFieldName, theDataType, theFieldLength;
            string theCommand;
            foreach (string theTableName in aTableNames)
            {
                // A config table name ending in '$' is loaded with brackets but created without
                // its trailing '$' characters. For example, "Customers$" creates table Customers
                // and loads config rows from [Customers$]. TrimEnd strips every trailing '$', not
                // just one.
                if (theTableName.EndsWith("$"))
                {
                    theConfigTableName = theTableName.TrimEnd('$');
                    theLoadTableName = string.Format("[{0}]", theTableName);
                }
                else
                {
                    theConfigTableName = theTableName;
                    theLoadTableName = theTableName;
                }

                // Create Empty Table
                theCommand = string.Format("CREATE TABLE {0}", Quote_Identifier(theConfigTableName));
                // The table is created with no columns, and its result is not checked. If it
                // fails, the ALTER statements below fail too, and each failure is reported per
                // field.
                SQL_Command(Conn_OLEDB, theCommand);

                // Create Fields
                theDataTable = new DataTable(theConfigTableName);

                theLine = "";
                // Each config table is reloaded into a new DataTable, and any load message is
                // appended to theResult.
                e = Adapter.Load_DataTable(ref theLine, ref theDataTable, theConfigFilename, theLoadTableName, "");
                theResult = theResult + theLine;

                for (int iLine = 0; iLine < theDataTable.Rows.Count; iLine++)
                {
                    theConfigLine = theDataTable.Rows[iLine];

                    theFieldName = theConfigLine["FieldName"].ToString();
                    theDataType = theConfigLine["DataTypeDB"].ToString();
                    theFieldLength = theConfigLine["FieldLength"].ToString();

                    if (theFieldName.Length > 0)
                    {
                        // DataTypeDB is inserted as written, not quoted. For example, FieldName
                        // Name, DataTypeDB TEXT and FieldLength 50 give ALTER TABLE [Customers]
                        // ADD [Name] TEXT(50). With an empty FieldLength, the "(n)" part is left
                        // out.
                        if (theFieldLength.Length > 0)
                            theCommand = string.Format(
                                "ALTER TABLE {0} ADD {1} {2}({3})",
                                Quote_Identifier(theConfigTableName), Quote_Identifier(theFieldName), theDataType, theFieldLength);
                        else
                            theCommand = string.Format("ALTER TABLE {0} ADD {1} {2}",
                                Quote_Identifier(theConfigTableName), Quote_Identifier(theFieldName), theDataType);

                        // Every field gets its own statement, so one rejected field does not stop
                        // the others.
                        e = SQL_Command(Conn_OLEDB, theCommand);

                        // Any non-OK result appends this one fixed message, naming the field and
                        // the full statement.
                        if (e == DatabaseError.OK)
                            theLine = "";
                        else
                            theLine = string.Format("DDL Stmt Error, Field Name [{0}] is Reserved Word in Stmt [{1}]\r\n",
                                theFieldName, theCommand);


                        theResult = theResult + theLine;
                    }
                }
	        }

           // The OLE DB connection is closed before ADOX opens a second connection to the same
           // file.
           Database.Close_Connection_OLEDB(Conn_OLEDB);

            // Set description of table Fields
            theConnectionString = Database.Create_ConnectionString_OLEDB(theDatabaseFilename);
            ADODB.Connection conn = new ADODB.Connection();
            // The description pass goes through ADODB and an ADOX catalog, because each column's
            // Description is set through its ADOX Properties collection.
            conn.Open(theConnectionString, "", "", (int)ADODB.ConnectOptionEnum.adConnectUnspecified);

            ADOX.Catalog cat = new ADOX.Catalog();
            cat.ActiveConnection = conn;

	        // The config tables are walked and reloaded a second time, with the same '$' handling
	        // as the first pass, so the descriptions line up with the tables created above.
	        foreach (string theTableName in aTableNames)
            {
                if (theTableName.EndsWith("$"))
                {
                    theConfigTableName = theTableName.TrimEnd('$');
                    theLoadTableName = string.Format("[{0}]", theTableName);
                }
                else
                {
                    theConfigTableName = theTableName;
                    theLoadTableName = theTableName;
                }

                theDataTable = new DataTable(theConfigTableName);
                
                theLine = "";
                e = Adapter.Load_DataTable(ref theLine, ref theDataTable, theConfigFilename, theLoadTableName, "");
                theResult = theResult + theLine;

                for (int iLine = 0; iLine < theDataTable.Rows.Count; iLine++)
                {
                    theConfigLine = theDataTable.Rows[iLine];

                    theFieldName= theConfigLine["FieldName"].ToString();
                    string theDescription = theConfigLine["Description"].ToString();

                    // The ADOX table is looked up for every config row, outside the try below.
                    ADOX.Table myTable = cat.Tables[theConfigTableName];

                    if (theFieldName.Length > 0)
                    {
                        try
                        {
                            // A field that is not in the table makes the column lookup throw. The
                            // catch appends a "Not in table" line, sets DataTableError and moves
                            // on to the next row.
                            ADOX.Column myColumn = myTable.Columns[theFieldName];
                            myColumn.Properties["Description"].Value = theDescription;
                        }
                        catch
                        {
                            theLine = String.Format("FieldName={0} Not in table={1}\r\n", theFieldName, theConfigTableName);
                            theResult = theResult + theLine;
                            e = DatabaseError.DataTableError;
                        }
                    }
                }
            }

	        ((dynamic)cat.ActiveConnection).close();

            cat = null;
            conn = null;

            return e;
        }
        /// <summary>
        /// Maps a config data type string to an ADOX type by case-sensitive substring tests in a
        /// fixed order. An empty string or anything unmatched falls back to adVarWChar. Because
        /// "Text" is tested first, "LongText" maps to adVarWChar rather than adInteger, while "Long
        /// Key" maps to adInteger.
        /// </summary>
        public static ADOX.DataTypeEnum ADOX_DataType(string theDataType)
        {
            ADOX.DataTypeEnum m_Type;

            if (theDataType.Length <= 0)
                m_Type = ADOX.DataTypeEnum.adVarWChar;
            else if (theDataType.Contains("Text"))
                m_Type = ADOX.DataTypeEnum.adVarWChar;
            else if (theDataType.Contains("Memo"))
                m_Type = ADOX.DataTypeEnum.adLongVarWChar;
            else if (theDataType.Contains("Long"))
                m_Type = ADOX.DataTypeEnum.adInteger;
            else if (theDataType.Contains("Double"))
                m_Type = ADOX.DataTypeEnum.adDouble;
            else if (theDataType.Contains("DateTime"))
                m_Type = ADOX.DataTypeEnum.adDate;
            else
                m_Type = ADOX.DataTypeEnum.adVarWChar;

            return m_Type;
        }
        /// <summary>
        /// Returns -1 for an empty length string, otherwise the parsed integer, so "50" gives 50.
        /// Convert.ToInt32 throws FormatException for non-numeric text and OverflowException for
        /// values outside the int range.
        /// </summary>
        public static int ADOX_FieldLength(string theFieldLength)
        {
            int m_Type;

            if (theFieldLength.Length <= 0)
                m_Type = -1;
            else
                m_Type = Convert.ToInt32(theFieldLength);

            return m_Type;
        }

        public static DatabaseError ADO_Function1(ref string theResult)
        {
            theResult = "ADO Function 1 NOT YET IMPLEMENTED";

            return DatabaseError.OK;
        }

        /// <summary>
        /// Creates a new, empty database at the path through ADOX Catalog.Create, using the same
        /// OLE DB connection string builder as the other methods. Any existing file is deleted
        /// first, outside the try, so a failed delete throws to the caller.
        /// </summary>
        public static DatabaseError Create_EmptyDatabase(ref string theResult,
            string theDatabaseFilename)
        {
            if (File.Exists(theDatabaseFilename)) File.Delete(theDatabaseFilename);

            DatabaseError e;
            ADOX.Catalog theCatalog;
            string theConnectionString;
            string theLine;
            try
            {
                theConnectionString = Database.Create_ConnectionString_OLEDB(theDatabaseFilename);

                theCatalog = new ADOX.Catalog();
                theCatalog.Create(theConnectionString);

                ((dynamic)theCatalog.ActiveConnection).close();
                e = DatabaseError.OK;
            }
            catch (Exception eError)
            {
                e = DatabaseError.ExceptionOccurred;
                theLine = string.Format("Error: {0}, Exception: {1}\r\n", e.ToString(), eError.Message);
                theResult = theResult + theLine;
            }

            // When the catalog create throws, callers get ExceptionOccurred and theResult holds
            // an "Error:" line.
            return e;
        }
        /// <summary>
        /// Builds a database from a config source with ADOX objects instead of DDL text. For each
        /// config table it opens a fresh ADODB connection and catalog, builds an ADOX Table column
        /// by column, appends it to the catalog, then sets the Description of each column.
        /// </summary>
        public static DatabaseError Create_DatabaseSchema_ADOX_from_ConfigFile(
            ref string theResult,
            string theDatabaseFilename,
            string theConfigFilename)
	    {
            DatabaseError e;

            string theLine = "";
            e = Create_EmptyDatabase(ref theLine, theDatabaseFilename);
            theResult = theResult + theLine;
            if (e != DatabaseError.OK) return e;

	        ArrayList aTableNames = Database.Get_TableNames(theConfigFilename);
            DataTable theDataTable;
            DataRow theConfigLine;

            ADODB.Connection conn;
            ADOX.Catalog cat;
            ADOX.Table newtable;
            ADOX.Column IDColumn;

            string theConnectionString;
            string theConfigTableName, theLoadTableName;
            string theFieldName, theDataType, theFieldLength, theFieldDescription;

            foreach (string theTableName in aTableNames)
            {
                if (theTableName.EndsWith("$"))
                {
                    // Exactly one trailing '$' is removed here. So "Sheet$$" creates "Sheet$",
                    // where the DDL builder's TrimEnd would give "Sheet".
                    theConfigTableName = theTableName.Substring(0, theTableName.Length-1);
                    theLoadTableName = string.Format("[{0}]", theTableName);
                }
                else
                {
                    theConfigTableName = theTableName;
                    theLoadTableName = theTableName;
                }
                theConnectionString = Database.Create_ConnectionString_OLEDB(theDatabaseFilename);

                conn = new ADODB.Connection();
                // Each table gets its own connection and catalog, which are closed at the end of
                // the same pass of the loop.
                conn.Open(theConnectionString, "", "", (int)ADODB.ConnectOptionEnum.adConnectUnspecified);

                cat = new ADOX.Catalog();
                cat.ActiveConnection = conn;

                newtable = new ADOX.Table();
                newtable.Name = theConfigTableName;

                theDataTable = new DataTable(theConfigTableName);

                theLine = "";
                e = Adapter.Load_DataTable(ref theLine, ref theDataTable, theConfigFilename, theLoadTableName, "");
                theResult = theResult + theLine;

                for (int iLine = 0; iLine < theDataTable.Rows.Count; iLine++)
                {
                    theConfigLine = theDataTable.Rows[iLine];

                    IDColumn = new ADOX.Column();
                    theFieldName = theConfigLine["FieldName"].ToString();
                    // A row with an empty FieldName is skipped before anything is added to the
                    // table.
                    if (theFieldName.Length <= 0) continue;
                    IDColumn.Name = theFieldName;

                    theDataType = theConfigLine["DataTypeDB"].ToString();
                    // The type comes from ADOX_DataType, so any DataTypeDB it does not recognise
                    // becomes adVarWChar.
                    IDColumn.Type = ADOX_DataType(theDataType);

                    theFieldLength = theConfigLine["FieldLength"].ToString();
                    // Must specify size for Char, VarChar and Binary data types.
                    if (theFieldLength.Length > 0)
                        if (IDColumn.Type == ADOX.DataTypeEnum.adVarWChar)
                            IDColumn.DefinedSize = ADOX_FieldLength(theFieldLength);

                    // A DataTypeDB containing "Key" adds a primary key named after the field, over
                    // that field alone. Every other column is marked nullable.
                    if (theDataType.Contains("Key"))
                        newtable.Keys.Append(theFieldName, ADOX.KeyTypeEnum.adKeyPrimary, theFieldName, "", "");
                    else
                        IDColumn.Attributes = ADOX.ColumnAttributesEnum.adColNullable;

                    newtable.Columns.Append(IDColumn, ADOX.DataTypeEnum.adVarWChar, 0);
                }
                // The table and all its columns reach the database only here, when the table is
                // appended to the catalog.
                cat.Tables.Append(newtable);

                // Set desctiptive text
                for (int iLine = 0; iLine < theDataTable.Rows.Count; iLine++)
                {
                    theConfigLine = theDataTable.Rows[iLine];
                    theFieldName = theConfigLine["FieldName"].ToString();
                    theFieldDescription = theConfigLine["Description"].ToString();
                    if (theFieldName.Length <= 0) continue;

                    // Descriptions are set after the table has been appended to the catalog,
                    // because the Description property belongs to the stored column. Here a
                    // FieldName missing from the table throws, which ends
                    // the whole method with no catch.
                    newtable.Columns[theFieldName].Properties["Description"].Value = theFieldDescription;
                }


                ((dynamic)cat.ActiveConnection).close();

                // Only the references are released here. The connection itself was closed through
                // the catalog just above.
                cat = null;
                conn = null;

            }

            // OK is returned once every table has been processed.
            e = DatabaseError.OK;

            return e;
	    }

        /// <summary>
        /// Writes a text dump of every OLE DB schema collection to Schema.txt in the current
        /// working directory and returns the same text. The file is deleted first, even when the
        /// connection turns out not to be open.
        /// </summary>
        public static string Display_Schema(OleDbConnection theConnection)
        {
            string theResult = "";
            string theItem, theLine;
            DataTable theSchema1, theSchema2;

            string theFile = "Schema.txt";
            string theAllText;

            if (File.Exists(theFile)) File.Delete(theFile);

            theLine = "";
            theAllText = "";

            if (theConnection.State != ConnectionState.Open)
            {
                // A closed connection returns a single "ERROR:" line, with the same prefix that
                // Create_DataTable_Using_DDL checks for.
                theResult = string.Format("ERROR: {0}\r\n",
                    DatabaseError.ConnectionStateError.ToString());
                return theResult;
            }


            // SHOW SCHEMA (ie list of Tables in Database

            theSchema1 = theConnection.GetSchema();
            theLine = "";
            // GetSchema() with no argument gives the list of collections, and that list is written
            // out first.
            theLine += Display_Schema(ref theSchema1);
            theAllText += theLine;
            File.AppendAllText(theFile, theLine);

            theResult += theLine;

            foreach (DataRow theRow in theSchema1.Rows)
            {
                // The first column of each row in the collection list is a collection name, which
                // is passed back to GetSchema to fetch that collection.
                theItem = theRow[0].ToString();
                theSchema2 = theConnection.GetSchema(theItem);

                theLine = "";
                theLine += Display_Schema(ref theSchema2);
                File.AppendAllText(theFile, theLine);

                theResult += theLine;
            }

            return theResult;
        }
        /// <summary>
        /// Appends a heading and a fixed-width listing of the connection's "Tables" collection. A
        /// closed connection returns ConnectionStateError before anything is appended.
        /// </summary>
        public static DatabaseError Show_Tables(ref string theResult, OleDbConnection theConnection)
        {
            string theItem = "Tables";

            string theLine = "";

            if (theConnection.State != ConnectionState.Open) return DatabaseError.ConnectionStateError;

            theResult = theResult + "LIST OF TABLES AND PROPERTIES\r\n";

            DataTable theTable = theConnection.GetSchema(theItem);
            DatabaseError e = Show_Tables_All(ref theLine, theTable);
            theResult = theResult + theLine;

            // OK is returned whatever Show_Tables_All returned.
            e = DatabaseError.OK;
            return e;
         }
        /// <summary>
        /// Formats each schema row as one fixed-width line. The DataTable must have the five
        /// TABLE_NAME, TABLE_TYPE, DESCRIPTION, DATE_CREATED and DATE_MODIFIED columns, or the row
        /// indexer throws.
        /// </summary>
        static DatabaseError Show_Tables_All(ref string theResult, DataTable theDataTable)
        {
            DatabaseError e;

            string theLine = "";
            int iMAX = 0;

            int iMAX_Columns = theDataTable.Columns.Count;

            string TABLE_NAME;
            string TABLE_TYPE;
            string DESCRIPTION;
            string DATE_CREATED;
            string DATE_MODIFIED;

            // A negative width left-aligns and pads. A 12-character name fills 30 columns, and a
            // longer value is printed in full, pushing the rest of the line to the right.
            string theFormat = "{0,-30} {1,-15} {2,-30} {3,-20} {4,-20}\r\n";
            theLine += string.Format(theFormat, "NAME", "TYPE", "DESCR", "CREATED", "MODIFIED");

            foreach (DataRow theRow in theDataTable.Rows)
            {
                iMAX++;
                TABLE_NAME = theRow["TABLE_NAME"].ToString();
                TABLE_TYPE = theRow["TABLE_TYPE"].ToString();
                DESCRIPTION= theRow["DESCRIPTION"].ToString();
                DATE_CREATED = theRow["DATE_CREATED"].ToString();
                DATE_MODIFIED = theRow["DATE_MODIFIED"].ToString();

                theLine += string.Format (theFormat,
                    TABLE_NAME,
                    TABLE_TYPE,
                    DESCRIPTION,
                    DATE_CREATED,
                    DATE_MODIFIED);

                switch (TABLE_TYPE)
                {
                    case "TABLE":
                        break;
                    case "VIEW":
                        break;
                    case "ACCESS TABLE":
                        break;
                    case "SYSTEM TABLE":
                        break;
                }
            }
            theResult = theResult + theLine;

            e = DatabaseError.OK;
            return e;
        }

        /// <summary>
        /// Produces an indented dump of a DataTable: its name, its extended properties, and then,
        /// for each column, its main DataColumn properties and extended properties. The ref
        /// parameter is only read, never reassigned.
        /// </summary>
        public static string Display_Schema(ref DataTable theDataTable)
        {
            string theResult = "";
            string theLine;

            // table name
            theResult = theResult + (theLine = string.Format("  TableName={0}\r\n", theDataTable.TableName));

            // table extended properties
            int iMAX_Columns;
            int iMAX = theDataTable.ExtendedProperties.Count;
            theResult = theResult + (theLine = string.Format("    ExtendedProperties:\r\n", theDataTable.TableName));
            // Keys are cast to string as they are enumerated, so a non-string key would throw. Key
            // order follows the underlying hashtable, not insertion order.
            foreach (string theKey in theDataTable.ExtendedProperties.Keys)
                theResult = theResult + (theLine = string.Format("      {0}={1}\r\n", theKey,
                    theDataTable.ExtendedProperties[theKey].ToString()));

            // each table column
            iMAX_Columns = theDataTable.Columns.Count;

            for (int theColumn = 0; theColumn < iMAX_Columns; theColumn++)
            {
                theResult = theResult + (theLine = string.Format("    Column[{0}]Name={1}\r\n",
                    theColumn,
                    theDataTable.Columns[theColumn].ColumnName));

                // column properties
                theResult = theResult + (theLine = string.Format("      AllowDBNull={0}\r\n",
                    theDataTable.Columns[theColumn].AllowDBNull.ToString()));
                theResult = theResult + (theLine = string.Format("      AutoIncrement={0}\r\n",
                    theDataTable.Columns[theColumn].AutoIncrement.ToString()));
                theResult = theResult + (theLine = string.Format("      AutoIncrementSeed={0}\r\n",
                    theDataTable.Columns[theColumn].AutoIncrementSeed.ToString()));
                theResult = theResult + (theLine = string.Format("      AutoIncrementStep={0}\r\n",
                    theDataTable.Columns[theColumn].AutoIncrementStep.ToString()));
                theResult = theResult + (theLine = string.Format("      Caption={0}\r\n",
                    theDataTable.Columns[theColumn].Caption.ToString()));
                theResult = theResult + (theLine = string.Format("      DataType={0}\r\n",
                    theDataTable.Columns[theColumn].DataType.ToString()));
                theResult = theResult + (theLine = string.Format("      DateTimeMode={0}\r\n",
                    theDataTable.Columns[theColumn].DateTimeMode.ToString()));
                theResult = theResult + (theLine = string.Format("      DefaultValue={0}\r\n",
                    theDataTable.Columns[theColumn].DefaultValue.ToString()));
                theResult = theResult + (theLine = string.Format("      MaxLength={0}\r\n",
                    theDataTable.Columns[theColumn].MaxLength.ToString()));
                theResult = theResult + (theLine = string.Format("      Ordinal={0}\r\n",
                    theDataTable.Columns[theColumn].Ordinal.ToString()));
                theResult = theResult + (theLine = string.Format("      ReadOnly={0}\r\n",
                    theDataTable.Columns[theColumn].ReadOnly.ToString()));
                theResult = theResult + (theLine = string.Format("      Unique={0}\r\n",
                    theDataTable.Columns[theColumn].Unique.ToString()));

                theResult = theResult + (theLine = string.Format("      ExtendedProperties:\r\n",
                    theDataTable.Columns[theColumn].Unique.ToString()));
                // Each column's extended properties are listed one level deeper than the column's
                // own properties, which shows the Units and TypeCode added by
                // Create_TableSchema_from_ConfigFile.
                iMAX = theDataTable.Columns[theColumn].ExtendedProperties.Count;
                foreach (string theKey in theDataTable.Columns[theColumn].ExtendedProperties.Keys)
                {
                    theResult = theResult + (theLine = string.Format("        {0}={1}\r\n",
                        theKey,
                        theDataTable.Columns[theColumn].ExtendedProperties[theKey].ToString()));
                }
            }
            return theResult;
        }
        /// <summary>
        /// Dumps every row of a DataTable, such as a GetSchema result, one cell per line with its
        /// column name, value and column type. Rows are numbered from 1, and a blank line ends each
        /// row.
        /// </summary>
        public static string Display_Schema_MetaTable(ref DataTable theDataTable)
        {
            string theLine = "";

            theLine += string.Format("Table Name={0}\r\n", theDataTable.TableName);

            int iRow;
            int iColumn;
            int theColumns = theDataTable.Columns.Count;

            iRow = 0;
            foreach (DataRow theRow in theDataTable.Rows)
            {
                iRow++;
                theLine += "ROW[" + iRow + "]\r\n";
                for (iColumn = 0; iColumn < theColumns; iColumn++)
                {
                    theLine += string.Format("  Name={0,-40} Value={1,-40} Type={2,-20}\r\n",
                                             theDataTable.Columns[iColumn].ColumnName,
                                             theRow[iColumn],
                                             theDataTable.Columns[iColumn].DataType);
                }
                theLine += "\r\n";
            }
            return theLine;
        }
    }
}
