/*
 * Static helpers that open file-based data sources through OLE DB or ODBC, list their tables, and
 * turn query results, DataRows, DataTables and DataSets into padded text reports or XML elements.
 * The file name's extension picks the OLE DB provider and builds the connection string. Opening a
 * tab-delimited .txt source first writes a Schema.ini section beside the file, and closing such a
 * source removes that section again. Open and close failures are caught and stored in static error
 * fields shared by every call, so each caught failure overwrites the one before. Most methods
 * report their outcome through the DatabaseError enum instead of throwing. The table-listing and
 * display methods expect a connection that is already open.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using System.IO;


namespace DRADAVAN
{  
    /// <summary>
    /// Holds no instance state. The constructor and Initialize do nothing, and every helper is
    /// static, so none of them needs an instance.
    /// </summary>
    public class Database {
        
        #region Global Fields

        /// <summary>
        /// Text of the last caught exception. Only the catch blocks of the open and close methods
        /// set it, and nothing clears it on success, so an old message can remain after later calls
        /// return OK.
        /// </summary>
        private static string m_ErrorMessage = "";
        /// <summary>
        /// Short label naming which open or close operation last failed. It is written together
        /// with m_ErrorMessage.
        /// </summary>
        private static string m_ErrorCategory = "";
        private static int m_ErrorID = 0;

        /// <summary>
        /// Read-only views that let a caller inspect the last failure after a method returns
        /// DatabaseError.ExceptionOccurred.
        /// </summary>
        public static string ErrorMessage { get { return (m_ErrorMessage); } }
        public static string ErrorCategory { get { return (m_ErrorCategory); } }
        public static int ErrorID { get { return (m_ErrorID); } }
        #endregion
 
        #region Database Methods

        public Database() {
            Initialize();
        }

        public void Initialize(){ 
        }

        /// <summary>
        /// Maps each DatabaseError value to a fixed display label. Any value not listed, such as
        /// one cast from an out-of-range integer, falls to default and yields an empty string.
        /// </summary>
        public static string DatabaseError_Message(DatabaseError myDatabaseError) {
            string myErrorMessage = ""; 
            switch (myDatabaseError) {
                case DatabaseError.ColumnNameError: myErrorMessage = "Column Name Error"; break;
                case DatabaseError.TableNameError: myErrorMessage = "Table Name Error"; break;
                case DatabaseError.ArgumentError: myErrorMessage = "Argument Error"; break;
                case DatabaseError.OK: myErrorMessage = "OK"; break;
                case DatabaseError.AdapterError: myErrorMessage = "Adapter Error"; break;
                case DatabaseError.CommandError: myErrorMessage = "Command Error"; break;
                case DatabaseError.ConnectionStateError: myErrorMessage = "Connection State Error"; break;
                case DatabaseError.DataError: myErrorMessage = "Data Error"; break;
                case DatabaseError.DataFieldError: myErrorMessage = "Data Field Error"; break;
                case DatabaseError.DataSetError: myErrorMessage = "DataSet Error"; break;
                case DatabaseError.DataSourceError: myErrorMessage = "Data Source Error"; break;
                case DatabaseError.DataTableError: myErrorMessage = "DataTable Error"; break;
                case DatabaseError.ExceptionOccurred: myErrorMessage = "Exception Occurred"; break;
                case DatabaseError.QueryError: myErrorMessage = "Query Error"; break;
                case DatabaseError.ReaderError: myErrorMessage = "Reader Error"; break;                
                case DatabaseError.UnknownError: myErrorMessage = "Unknown Error"; break;
                default: myErrorMessage = ""; break;
            }
            return (myErrorMessage);
        }
        #endregion

        #region Open OLE DB Database

        /// <summary>
        /// Chooses provider and extended properties from the file extension; the file is not opened
        /// or checked here. Only an exact lowercase ".mdb" uses ACE 12.0 and only an exact ".MDB"
        /// uses Jet 4.0. Other casings such as ".Mdb" reach the inner switch, which lowercases the
        /// extension but has no ".mdb" case, so its default also gives ACE 12.0.
        /// </summary>
        public static string Create_ConnectionString_OLEDB(string theDatabaseFilename) {

            // Both objects are built from the same path only to split it. Extension includes the
            // leading dot, so "C:\data\a.xlsx" gives ".xlsx".
            System.IO.DirectoryInfo theDirectory = new DirectoryInfo(theDatabaseFilename);
            System.IO.FileInfo theFileInfo = new FileInfo(theDatabaseFilename);
            string theConnectionString = "";
            switch (theDirectory.Extension) {

                case ".mdb": {
                    theConnectionString += "Provider=Microsoft.ACE.OLEDB.12.0;";
                    theConnectionString += "Data Source=" + theDatabaseFilename + ";";
                }
                    break;
                case ".MDB": {
                    theConnectionString += "Provider=Microsoft.Jet.OLEDB.4.0;";
                    theConnectionString += "Data Source=" + theDatabaseFilename + ";";
                }
                    break;
                default:
                    // Lowercasing here lets every remaining extension match whatever its case, so
                    // "BOOK.XLSX" takes the ".xlsx" branch.
                    switch (theDirectory.Extension.ToLower()) {

                        case ".s3db": {
                            theConnectionString += "Provider=Microsoft.ACE.OLEDB.12.0;";
                            theConnectionString += "Data Source=" + theDatabaseFilename + ";";
                            theConnectionString += " Version=3;";
                        }
                            break;
                        case ".db": {
                            theConnectionString += "Provider=Microsoft.ACE.OLEDB.12.0;";
                            theConnectionString += "Data Source=" + theDatabaseFilename + ";";
                            theConnectionString += " Version=3;";
                        }
                            break;
                        case ".accdb": {
                            theConnectionString += "Provider=Microsoft.ACE.OLEDB.12.0;";
                            theConnectionString += "Data Source=" + theDatabaseFilename + ";";
                        }
                            break;
                        case ".xls": {
                            theConnectionString += "Provider=Microsoft.Jet.OLEDB.4.0;";
                            theConnectionString += "Data Source=" + theDatabaseFilename + ";";
                            // HDR=Yes treats the first sheet row as column names. IMEX=1 makes the
                            // Jet driver read mixed-type columns as text.
                            theConnectionString += "Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=1\";";
                        }
                            break;
                        case ".xlsx": {
                            theConnectionString += "Provider=Microsoft.ACE.OLEDB.12.0;";
                            theConnectionString += "Data Source=" + theDatabaseFilename + ";";
                            theConnectionString += "Extended Properties=\"Excel 12.0 Xml;HDR=YES\";";
                        }
                            break;
                        case ".xlsm": {
                            theConnectionString += "Provider=Microsoft.ACE.OLEDB.12.0;";
                            theConnectionString += "Data Source=" + theDatabaseFilename + ";";
                            theConnectionString += "Extended Properties=\"Excel 12.0 Macro;HDR=YES\";";
                        }
                            break;
                        case ".xlsb": {
                            theConnectionString += "Provider=Microsoft.ACE.OLEDB.12.0;";
                            theConnectionString += "Data Source=" + theDatabaseFilename + ";";
                            theConnectionString += "Extended Properties=\"Excel 12.0;HDR=YES\";";
                        }
                            break;
                        // The text driver treats the folder as the database and each file in it as
                        // a table, so Data Source is the containing directory, not the file. For
                        // example, "C:\in\list.csv" yields "Data Source=C:\in;" and the file is
                        // then queried as a table named list.csv.
                        case ".csv": {
                            theConnectionString += "Provider=Microsoft.ACE.OLEDB.12.0;";
                            theConnectionString += "Data Source=" + theFileInfo.DirectoryName + ";";
                            theConnectionString += "Extended Properties=\"text;HDR=Yes;FMT=CSVDelimited\";";
                        }
                            break;
                        // A .gpx file leaves the connection string empty, so a later Open on it
                        // fails and is reported through the exception path.
                        case ".gpx": {
                        }
                            break;
                        case ".xml": {
                            theConnectionString += "Provider=Microsoft.ACE.OLEDB.12.0;";
                            theConnectionString += "Data Source=" + theDatabaseFilename + ";";
                            theConnectionString += "Extended Properties=\"Excel 12.0 Xml;HDR=YES\";";
                        }
                            break;
                        // Project files use their own provider, keyed by Project Name instead of
                        // Data Source.
                        case ".mpp": {
                            theConnectionString += "Provider=Microsoft.Project.OLEDB.11.0;";
                            theConnectionString += "Project Name=" + theDatabaseFilename + ";";
                        }
                            break;
                        // Tab-delimited text uses the same directory-as-database scheme as CSV.
                        // Open_Connection_OLEDB also writes this file's format into Schema.ini.
                        case ".txt": {
                            theConnectionString += "Provider=Microsoft.ACE.OLEDB.12.0;";
                            theConnectionString += "Data Source=" + theFileInfo.DirectoryName + ";";
                            theConnectionString += "Extended Properties=\"text;HDR=Yes;FMT=TabDelimited\";";
                        }
                            break;
                        // Any unlisted extension, including none at all, is tried with the ACE
                        // provider and the file itself as Data Source.
                        default: {
                            theConnectionString += "Provider=Microsoft.ACE.OLEDB.12.0;";
                            theConnectionString += "Data Source=" + theDatabaseFilename + ";";
                        }
                            break;
                    }
                    break;
            }
            return (theConnectionString);
        }
                
        /// <summary>
        /// Needs a non-empty file name and a connection in the Closed state. If either is missing
        /// it returns DataSourceError or ConnectionStateError without touching the connection. A
        /// null file name or null connection is not checked and throws.
        /// </summary>
        public static DatabaseError Open_Connection_OLEDB(OleDbConnection theConnection, string theDatabaseFilename) {

            if (theDatabaseFilename.Length <= 0) return (DatabaseError.DataSourceError);
            if (theConnection.State != ConnectionState.Closed) return (DatabaseError.ConnectionStateError);

            string theConnectionString = Create_ConnectionString_OLEDB(theDatabaseFilename);
            // ConnectionString can only be replaced while the connection is closed, which the
            // state check above guarantees.
            theConnection.ConnectionString = theConnectionString;

            // Setup Schema.ini file for TXT files
            if (theDatabaseFilename.ToLower().Contains(".txt")) {
                // The Schema.ini entry must exist before Open, because the text driver reads it
                // when it accesses the file. The test matches ".txt" anywhere in the lowercased
                // path, not only at the end.
                Create_Schema_INI_File(theDatabaseFilename);
            }

            try {
                // On success the caller owns the open connection and must close it later.
                // Close_Connection_OLEDB does that and also removes any Schema.ini section.
                theConnection.Open();
                return (DatabaseError.OK);
            } catch (Exception theException) {
                // APP.ShowException turns the exception into text, which is kept in the shared
                // static error fields instead of being rethrown.
                m_ErrorMessage = APP.ShowException(theException);
                m_ErrorCategory = "OLEDB Open Error";
                return (DatabaseError.ExceptionOccurred);
            }
        }

        /// <summary>
        /// Returns ConnectionStateError for a connection that is already closed, so a second call
        /// does nothing but report that state.
        /// </summary>
        public static DatabaseError Close_Connection_OLEDB(OleDbConnection theConnection) {
            
            if (theConnection.State == ConnectionState.Closed) return (DatabaseError.ConnectionStateError);

            try {
                theConnection.Close();

                // Remove Schema.ini file for TXT files
                string theDataSource = theConnection.DataSource;
                if (theDataSource.ToLower().Contains(".txt")) {
                    Remove_Schema_INI_File(theDataSource);
                }

                return (DatabaseError.OK);
            } catch (Exception theException) {
                m_ErrorMessage = APP.ShowException(theException);
                m_ErrorCategory = "OLEDB Close Error";
                return (DatabaseError.ExceptionOccurred);
            }
        }

        /// <summary>
        /// Builds a multi-line diagnostic dump with one "Name=value" pair per CRLF-terminated line.
        /// Site and Container print as empty text when they are null.
        /// </summary>
        public static string Get_ConnectionProperties_OLEDB(OleDbConnection theConnection) {

            // Get Connection Properties
            string theResult = "";
            theResult += "OLEDB CONNECTION:\r\n";
            theResult += "ToString=" + theConnection.ToString() + "\r\n";
            theResult += "Connection String=" + theConnection.ConnectionString + "\r\n";
            theResult += "Database=" + theConnection.Database + "\r\n";
            theResult += "DataSource=" + theConnection.DataSource + "\r\n";
            theResult += "Provider=" + theConnection.Provider + "\r\n";
            theResult += "Site=" + theConnection.Site + "\r\n";
            theResult += "ConnectionTimeout=" + theConnection.ConnectionTimeout + "\r\n";
            theResult += "Container=" + theConnection.Container + "\r\n";
            theResult += "State=" + theConnection.State + "\r\n";
            // ServerVersion throws on a connection that is not open, so it is read only when State
            // is Open.
            if(theConnection.State == ConnectionState.Open)  
            theResult += "ServerVersion=" + theConnection.ServerVersion + "\r\n";

            return (theResult);
        }
        #endregion

        #region Open ODBC Database

        /// <summary>
        /// Always targets the Access ODBC driver whatever the extension, so only .mdb and .accdb
        /// files fit here. The ref parameter is only read.
        /// </summary>
        public static string Create_ConnectionString_ODBC(ref string theDatabaseFilename) {
            string theConnectionString = "Driver={Microsoft Access Driver (*.mdb, *.accdb)};Dbq=" + theDatabaseFilename + ";";
            return (theConnectionString);
        }

        /// <summary>
        /// Same preconditions and error values as Open_Connection_OLEDB, but ODBC gets no
        /// Schema.ini handling.
        /// </summary>
        public static DatabaseError Open_Connection_ODBC(OdbcConnection theConnection, string theDatabaseFilename) {

            if (theDatabaseFilename.Length <= 0) return (DatabaseError.DataSourceError);
            if (theConnection.State != ConnectionState.Closed) return (DatabaseError.ConnectionStateError);

            string theConnectionString = Create_ConnectionString_ODBC(ref theDatabaseFilename);
            theConnection.ConnectionString = theConnectionString;

            try {
                theConnection.Open();
                return (DatabaseError.OK);
            } catch (Exception theException) {
                m_ErrorMessage = APP.ShowException(theException);
                m_ErrorCategory = "ODBC Open error";
                return (DatabaseError.ExceptionOccurred);
            }
        }

        /// <summary>
        /// Same contract as Close_Connection_OLEDB, without the Schema.ini cleanup.
        /// </summary>
        public static DatabaseError Close_Connection_ODBC(OdbcConnection theConnection) {

            if (theConnection.State == ConnectionState.Closed) return (DatabaseError.ConnectionStateError);

            try {
                theConnection.Close();
                return (DatabaseError.OK);
            } catch (Exception theException) {
                m_ErrorMessage = APP.ShowException(theException);
                m_ErrorCategory = "ODBC Close Error";
                return (DatabaseError.ExceptionOccurred);
            }
        }

        /// <summary>
        /// Same dump as the OLE DB version except Provider, which OdbcConnection does not expose.
        /// </summary>
        public static string Get_ConnectionProperties_ODBC(OdbcConnection theConnection) {

            // Get Connection Properties
            string theResult = "";
            theResult += "ODBC CONNECTION:\r\n";
            theResult += "ToString=" + theConnection.ToString() + "\r\n";
            theResult += "Connection String=" + theConnection.ConnectionString + "\r\n";
            theResult += "Database=" + theConnection.Database + "\r\n";
            theResult += "DataSource=" + theConnection.DataSource + "\r\n";
            theResult += "Site=" + theConnection.Site + "\r\n";
            theResult += "ConnectionTimeout=" + theConnection.ConnectionTimeout + "\r\n";
            theResult += "Container=" + theConnection.Container + "\r\n";
            theResult += "State=" + theConnection.State + "\r\n";
            if (theConnection.State == ConnectionState.Open)
                theResult += "ServerVersion=" + theConnection.ServerVersion + "\r\n";

            return (theResult);
        }
        #endregion

        #region Update DataRows

        /// <summary>
        /// Copies one value from the source row into the target row only when the target's table
        /// has the named column; a missing target column is skipped silently. A missing source
        /// column makes the DataRow indexer throw. The ref modifiers never replace either row
        /// reference.
        /// </summary>
        public static void UpdateMyRow(ref DataRow theTargetRow, string theTargetColumnName, ref DataRow theSourceRow, string theSourceColumnName) {

            DataTable theTargetTable = theTargetRow.Table;
            if (theTargetTable.Columns.Contains(theTargetColumnName)) theTargetRow[theTargetColumnName] = theSourceRow[theSourceColumnName];

        }
        #endregion

        #region DataTable Functions

        /// <summary>
        /// Collects distinct non-empty values from one column, splitting each cell on commas and
        /// trimming each piece. Order follows first appearance: cells "a, b" and "b,c" give [a, b,
        /// c]. DBNull cells become empty strings and add nothing, and an empty table returns an
        /// empty list. Matching is case-sensitive, so "A" and "a" are both kept.
        /// </summary>
        public static ArrayList GetListFromDataTable(ref DataTable theDataTable, int ColumnNumber = 0) {

            // Create the list
            ArrayList theList = new ArrayList();

            string theColumnData;
            string[] theData;
            string theString;
            for (int RowNumber = 0; RowNumber < theDataTable.Rows.Count; RowNumber++) {

                DataRow theRow = theDataTable.Rows[RowNumber];

                // The column is chosen by position and defaults to the first one. An index past
                // the last column throws.
                theColumnData = theRow[ColumnNumber].ToString();
                theData = theColumnData.Split(',');
                foreach (var theDataValue in theData) {

                    theString = theDataValue.Trim();
                    if (theString.Length > 0)
                        if (!theList.Contains(theString)) theList.Add(theString);
                }
            }

            return (theList);
        }

        #endregion

        #region File Selection
        /// <summary>
        /// Shows a modal open dialog and returns the chosen full path, or string.Empty if the user
        /// cancels. It has to run on a UI thread that can show Windows Forms dialogs.
        /// </summary>
        public static string Select_Filename(string theInitialDirectory = null) {

            string theFilename;
            OpenFileDialog theOpenFileDialog = new OpenFileDialog();
            theOpenFileDialog.CheckFileExists = true;
            theOpenFileDialog.CheckPathExists = true;
            theOpenFileDialog.RestoreDirectory = true;
            // Without an initial directory the dialog picks its own default folder.
            // RestoreDirectory puts the process's current directory back after the dialog closes.
            if (theInitialDirectory != null) theOpenFileDialog.InitialDirectory = theInitialDirectory;
            theOpenFileDialog.Title = "Open File: Database";
            // Filter entries alternate description and pattern separated by '|', and several
            // patterns inside one entry are separated by ';'.
            theOpenFileDialog.Filter = "";
            theOpenFileDialog.Filter += "Access|*.mdb;*.accdb";
            theOpenFileDialog.Filter += "|Excel|*.xls;*.xlsx;*xlsm";
            theOpenFileDialog.Filter += "|Project|*.mpp";
            theOpenFileDialog.Filter += "|CSV|*.csv";
            theOpenFileDialog.Filter += "|TXT Tabbed|*.txt";
            theOpenFileDialog.Filter += "|DAT Fixed Fields|*.dat";
            theOpenFileDialog.Filter += "|XML|*.xml";
            theOpenFileDialog.Filter += "|ANY File|*.*";

            if (theOpenFileDialog.ShowDialog() == DialogResult.OK) theFilename = theOpenFileDialog.FileName;
            else theFilename = string.Empty;

            return (theFilename);
        }

        /// <summary>
        /// Multi-select form of Select_Filename. It returns every selected path, or a zero-length
        /// array on cancel, never null.
        /// </summary>
        public static string[] Select_Filenames() {

            string theFilename;
            string[] theFilenames;
            OpenFileDialog theOpenFileDialog = new OpenFileDialog();
            theOpenFileDialog.CheckFileExists = true;
            theOpenFileDialog.CheckPathExists = true;
            theOpenFileDialog.RestoreDirectory = true;
            theOpenFileDialog.Multiselect = true;
            theOpenFileDialog.Title = "Open File: Database";
            theOpenFileDialog.Filter = "";
            theOpenFileDialog.Filter += "Access|*.mdb;*.accdb";
            theOpenFileDialog.Filter += "|Excel|*.xls;*.xlsx;*xlsm";
            theOpenFileDialog.Filter += "|Project|*.mpp";
            theOpenFileDialog.Filter += "|CSV|*.csv";
            theOpenFileDialog.Filter += "|TXT Tabbed|*.txt";
            theOpenFileDialog.Filter += "|DAT Fixed Fields|*.dat";
            theOpenFileDialog.Filter += "|XML|*.xml";
            theOpenFileDialog.Filter += "|ANY File|*.*";

            if (theOpenFileDialog.ShowDialog() == DialogResult.OK) {
                theFilename = theOpenFileDialog.FileName;
                theFilenames = theOpenFileDialog.FileNames;
            } else {
                theFilename = string.Empty;
                theFilenames = new string[] { };
            }
            return (theFilenames);
        }
        
        /// <summary>
        /// Save dialog for naming a new file. CheckFileExists is false, so a name that does not
        /// exist yet is accepted. Only the name is returned; no file is created here.
        /// </summary>
        public static string Create_Filename() {
            string theFilename;
            SaveFileDialog theSaveFileDialog = new SaveFileDialog();
            theSaveFileDialog.CheckFileExists = false;
            theSaveFileDialog.CheckPathExists = true;
            theSaveFileDialog.RestoreDirectory = true;
            theSaveFileDialog.Title = "Create File: Database File";
            theSaveFileDialog.Filter = "";
            theSaveFileDialog.Filter += "Access 1997|*.mdb";
            theSaveFileDialog.Filter += "|Access 2007|*.accdb";
            theSaveFileDialog.Filter += "|Excel 1997|*.xls";
            theSaveFileDialog.Filter += "|Excel 2007|*.xlsx;*.xlsm";
            theSaveFileDialog.Filter += "|Project|*.mpp";
            theSaveFileDialog.Filter += "|CSV|*.csv";
            theSaveFileDialog.Filter += "|TXT Tabbed|*.txt";
            theSaveFileDialog.Filter += "|DAT Fixed Fields|*.dat";
            theSaveFileDialog.Filter += "|XML|*.xml";
            theSaveFileDialog.Filter += "|ANY File|*.*";

            if (theSaveFileDialog.ShowDialog() == DialogResult.OK) theFilename = theSaveFileDialog.FileName;
            else theFilename = string.Empty;

            return (theFilename);
        }

        /// <summary>
        /// Makes sure Schema.ini in the file's folder has a section for this file, declaring a
        /// header row and tab-delimited columns. The section header is the bare file name, so
        /// "C:\in\list.txt" adds "[list.txt]" to "C:\in\Schema.ini". If the file name appears
        /// anywhere in Schema.ini, nothing is appended, so repeated opens never duplicate the
        /// section.
        /// </summary>
        public static void Create_Schema_INI_File(string theDatabaseFilename) {
            // Create a file to write to.
            FileInfo  theDirectory = new FileInfo(theDatabaseFilename);
            // Schema.ini has to sit in the same folder the text driver uses as its database, which
            // is the file's directory, matching the Data Source built for .txt.
            string theSchemaFile = theDirectory.DirectoryName + "\\Schema.ini";
            FileInfo theSchemaDirectory = new FileInfo(theSchemaFile);
            
            // Define the text
            string theSchemaText = "";
            theSchemaText += "[" + theDirectory.Name + "]\r\n";
            theSchemaText += "ColNameHeader=True\r\n";
            theSchemaText += "Format=TabDelimited\r\n";

            // Check schema file
            if (!File.Exists(theSchemaFile)) {
                // No Schema file exists; so create one
                System.IO.File.AppendAllText(theSchemaFile, theSchemaText);                

            } else {
                // Schema file exists; so look for entry for this file
                string theFile = File.ReadAllText(theSchemaFile);
                // The check is a plain substring test on the whole file, so the name found inside
                // any other line also counts as present.
                if (!theFile.Contains(theDirectory.Name)) { 
                    // Adding entry to existing Schema file
                    System.IO.File.AppendAllText(theSchemaFile, theSchemaText);
                }
            }
        }

        /// <summary>
        /// Reverses Create_Schema_INI_File by cutting this file's section out of Schema.ini, and
        /// deletes Schema.ini once nothing is left. If Schema.ini or the name is not found, nothing
        /// changes.
        /// </summary>
        public static void Remove_Schema_INI_File(string theDatabaseFilename) {
            FileInfo theDirectory = new FileInfo(theDatabaseFilename);
            string theSchemaFile = theDirectory.DirectoryName + "\\Schema.ini";
            FileInfo theSchemaDirectory = new FileInfo(theSchemaFile);

            if (File.Exists(theSchemaFile)) {

                // Read schema file in and look for reference to this file
                string theFile = File.ReadAllText(theSchemaFile);
                if (theFile.Contains(theDirectory.Name)) {

                    // Section exists; remove section
                    string theBefore, theAfter;
                    // Pos1 is the first occurrence of the name. For a section written by
                    // Create_Schema_INI_File it sits just after the '[', so Pos1 - 1 is the
                    // bracket itself. Pos2 is the next '[' after that, the start of the following
                    // section.
                    int Pos1 = theFile.IndexOf(theDirectory.Name);
                    int Pos2 = theFile.IndexOf("[", Pos1);
                    if (Pos2 < 0) {
                        // No following section; keep the stuff before this section
                        theFile = theFile.Substring(0, Pos1 - 1);
                        if (theFile.Length <= 0) {
                            // No more data; delete file
                            File.Delete(theSchemaFile);

                        } else {
                            // Write the file back without this section
                            File.WriteAllText(theSchemaFile, theFile);
                        }

                    } else {
                        // Term found; keep the stuff before the section and after the terminator
                        theBefore = theFile.Substring(0, Pos1 - 1);
                        theAfter = theFile.Substring(Pos2);
                        theFile = theBefore + theAfter;
                        if (theFile.Length <= 0) {
                            // No more data; delete file
                            File.Delete(theSchemaFile);

                        } else {
                            // Write the file back without this section
                            File.WriteAllText(theSchemaFile, theFile);
                        }

                    }

                }
            }
        }

        #endregion

        #region Schema Tables

        /// <summary>
        /// Returns the TABLE_NAME of every schema row whose TABLE_TYPE is exactly "TABLE". Columns
        /// are matched by name, so their position in the schema table does not matter. A row
        /// missing either column gets empty strings and, lacking the "TABLE" type, is left out.
        /// </summary>
        public static ArrayList Create_TableList(ref DataTable theDatabaseSchemaTable) {

            // Create the list
            ArrayList theList = new ArrayList();
            string theTableName, theTableType;
            int Ncolumns;

            foreach (DataRow theRow in theDatabaseSchemaTable.Rows) {
                theTableName = "";
                theTableType = "";
                Ncolumns = theDatabaseSchemaTable.Columns.Count;
                for (int i = 0; i < Ncolumns; i++) {
                    if (theDatabaseSchemaTable.Columns[i].ColumnName == "TABLE_NAME") theTableName = theRow[i].ToString();
                    if (theDatabaseSchemaTable.Columns[i].ColumnName == "TABLE_TYPE") theTableType = theRow[i].ToString();
                }
                if (theTableType == "TABLE") {
                    theList.Add(theTableName);
                }
            }
            return (theList);
        }

        public static ArrayList Create_CommandBuilderList(OleDbConnection theConnection, OleDbDataAdapter theDataAdapter, ArrayList theDatabaseTableList) {

            // Create the list
            ArrayList theList = new ArrayList();

            string theTableName;
            OleDbCommandBuilder theCommandBuilder;
            string theSelectSQL;
            for (int i = 0; i < theDatabaseTableList.Count; i++) {
                theTableName = theDatabaseTableList[i].ToString();
                // Spreadsheet and text sources get the table name in square brackets, since sheet
                // and file names such as "list.txt" contain characters a bare identifier cannot
                // hold.
                if (theConnection.DataSource.ToLower().Contains(".xls") || 
                    theConnection.DataSource.ToLower().Contains(".csv") || 
                    theConnection.DataSource.ToLower().Contains(".txt")) {
                    theSelectSQL = "Select * from [" + theTableName + "]";
                } else {
                    theSelectSQL = "Select * from " + theTableName;
                }
                theCommandBuilder = new OleDbCommandBuilder();
                theCommandBuilder.DataAdapter = theDataAdapter;
                theDataAdapter = new OleDbDataAdapter(theSelectSQL, theConnection);
                theCommandBuilder = new OleDbCommandBuilder(theDataAdapter);
            }
            return (theList);
        }

        #endregion

        #region Get Table Names

        /// <summary>
        /// Opens its own connection on the file, lists the tables, and disposes the connection in
        /// finally even if listing throws. The open's result is not checked, but the overload
        /// called next returns an empty list for a connection that is not open.
        /// </summary>
        public static ArrayList Get_TableNames(string theDatabaseFilename) {

            DatabaseError  myDatabaseError;
            ArrayList theList = new ArrayList();

            // Open_Connection_OLEDB sets this same string again and also writes Schema.ini for
            // .txt files.
            string theConnectionString = Create_ConnectionString_OLEDB(theDatabaseFilename);
            OleDbConnection theConnection = new OleDbConnection(theConnectionString);
            try {
                myDatabaseError = Open_Connection_OLEDB(theConnection, theDatabaseFilename);
                theList = Get_TableNames(theConnection);
            } finally {
                theConnection.Dispose();
            }

            return (theList);
        }
        
        /// <summary>
        /// Applies the same "TABLE" filter as Create_TableList to a live GetSchema("Tables")
        /// result. Returns an empty list, not an error, when the connection is not open.
        /// </summary>
        public static ArrayList Get_TableNames(OleDbConnection theConnection) {

            string  theTableName;
            DataTable theDataTable;
            string theTableFilter, theTableType;
            ArrayList theList = new ArrayList();

            if (theConnection.State != ConnectionState.Open) return (theList);

            theTableFilter = "Tables";

            theDataTable = theConnection.GetSchema(theTableFilter);
            int Ncolumns = theDataTable.Columns.Count;
            foreach (DataRow theTableRow in theDataTable.Rows) {
                theTableName = "";
                theTableType = "";
                for (int icolumn = 0; icolumn < Ncolumns; icolumn++) {
                    if (theDataTable.Columns[icolumn].ColumnName == "TABLE_NAME") theTableName = theTableRow[icolumn].ToString();
                    if (theDataTable.Columns[icolumn].ColumnName == "TABLE_TYPE") theTableType = theTableRow[icolumn].ToString();
                }
                // Only plain "TABLE" rows are kept. ACCESS TABLE, SYSTEM TABLE, VIEW and any other
                // type are dropped.
                switch (theTableType) {

                    case "TABLE": {
                        theList.Add(theTableName);
                    }
                        break;
                    case "ACCESS TABLE": {
                    }
                        break;
                    case "SYSTEM TABLE": {
                    }
                        break;
                    case "VIEW": {
                    }
                        break;

                }
            }
            
            return (theList);
        }
        #endregion

        #region String Selection from Database

        /// <summary>
        /// Runs the query and appends a tab-separated text report to theResult, keeping whatever it
        /// already held. The report has the SQL, the field count, rows of field names, .NET field
        /// types and provider type names, one "[n]" line per record numbered from 1, and a total.
        /// Setup failures append the exception text and return CommandError or ReaderError.
        /// </summary>
        public static DatabaseError Load_StringArray_from_DatabaseTable(ref string theResult, ref string[,] theStringArray, OleDbConnection theConnection, string theSelectSQL) {

            OleDbCommand theCommand;
            OleDbDataReader theReader;
            int irecord, Nfields;

            // Execute Select statement
            try {
                theCommand = new OleDbCommand(theSelectSQL, theConnection);
            } catch (Exception theException) {
                theResult += APP.ShowException(theException);
                return (DatabaseError.CommandError);
            }

            try {
                // The connection must already be open. ExecuteReader throws otherwise, and that is
                // reported as ReaderError.
                theReader = theCommand.ExecuteReader();
            } catch (Exception theException) {
                theResult += APP.ShowException(theException);
                return (DatabaseError.ReaderError);
            }

            irecord = 0;
            Nfields = theReader.FieldCount;

            theResult += theSelectSQL + "\r\n";
            theResult += "Field Count=" + theReader.FieldCount + "\r\n";
            
            theResult += "Name";
            for (int ifield = 0; ifield < Nfields; ifield++) {
                // "{0,-25}" left-aligns and pads to at least 25 characters. Longer values are not
                // cut, so later columns shift to the right.
                theResult += string.Format("\t{0,-25}", theReader.GetName(ifield));
            }
            theResult += "\r\n";

            theResult += "FType";
            for (int ifield = 0; ifield < Nfields; ifield++) {
                theResult += string.Format("\t{0,-25}", theReader.GetFieldType(ifield));
            }
            theResult += "\r\n";

            theResult += "DType";
            for (int ifield = 0; ifield < Nfields; ifield++) {
                theResult += string.Format("\t{0,-25}", theReader.GetDataTypeName(ifield));
            }
            theResult += "\r\n";

            while (theReader.Read()) {
                irecord += 1;
                theResult += "[" + irecord + "]";                
                for (int ifield = 0; ifield < Nfields; ifield++) {
                    theResult += string.Format("\t{0,-25}", theReader[ifield].ToString());
                }
                theResult += "\r\n";
            }
            theResult += "Total Rows:" + irecord + "\r\n";

            // An open reader keeps the connection busy, so it is closed before the connection can
            // run another command.
            theReader.Close();

            return (DatabaseError.OK);
        }

        /// <summary>
        /// Loads a table through Adapter.Load_DataTable and copies it into a new string grid of
        /// rows by columns, replacing theStringArray. With no field list, every column is copied in
        /// table order; with one, columns are taken by name in list order. Always returns OK, and
        /// the load's report text is dropped.
        /// </summary>
        public static DatabaseError Load_StringArray_from_ConfigFile(ref string[,] theStringArray, string theConfigFileName, string theConfigTableName, StringVector theFieldNameList = null) {

            string theResult;
            DataTable theConfigDataTable = new DataTable();
  
            theResult = "";
            Adapter.Load_DataTable(ref theResult, ref theConfigDataTable, theConfigFileName, theConfigTableName, "");

            DataRow theDataRow;
            // Despite its name, irecord here holds the row count and sets the grid's first
            // dimension.
            int irecord = theConfigDataTable.Rows.Count;
            int Ncolumns = theConfigDataTable.Columns.Count;
            int Nfields;

            if (theFieldNameList == null) {
                theStringArray = new string[irecord, Ncolumns];
                for (int ir = 0; ir < irecord; ir++) {                    
                    theDataRow = theConfigDataTable.Rows[ir];
                    for (int ic = 0; ic < Ncolumns; ic++) theStringArray[ir, ic] = theDataRow[ic].ToString();
                }
            } else {
                // The grid width is the smaller of the column count and the name count. Five
                // columns and three names give three output columns. Two columns and three names
                // give two, so only the first two names are used.
                Nfields = Math.Min(Ncolumns, theFieldNameList.Vector.GetUpperBound(0)+1);
                theStringArray = new string[irecord, Nfields];
                for (int ir = 0; ir < irecord; ir++) {
                    theDataRow = theConfigDataTable.Rows[ir];
                    // Each listed name has to be a column of the loaded table, or the DataRow
                    // indexer throws.
                    for (int ic = 0; ic < Nfields; ic++) theStringArray[ir, ic] = theDataRow[theFieldNameList.Vector[ic]].ToString();
                }
            }
           return (DatabaseError.OK);
        }
        #endregion

        #region XML Creation

        /// <summary>
        /// Builds an element named theRowName, or "DataRow" if that is empty, with theRowText as
        /// text and one child per column holding the value's string form. theXmlDocument creates
        /// the element but nothing appends it, so the caller attaches it. Column names must be
        /// valid XML names, or CreateElement throws.
        /// </summary>
        public static XmlElement Create_XML(ref XmlDocument theXmlDocument, ref DataRow theDataRow, string theRowName = "", string theRowText = "", XmlDocument theSelectedColumns = null) {

            // Create XML for the row
            int Nsize;
            // Nsize works as a three-way mode: -1 with no selection, 0 when the selection document
            // has no markup, and positive when it holds content.
            if (theSelectedColumns == null) Nsize = -1;
            else Nsize = theSelectedColumns.OuterXml.Length;
            XmlElement theXmlFormatXmlElement, theChildXmlElement;
            string theXmlName, theXmlValue;
            DataTable theDataTable;

            string myRowName;
            if (theRowName.Length > 0) myRowName = theRowName;
            else myRowName = "DataRow";

            theDataTable = theDataRow.Table;
            theXmlFormatXmlElement = theXmlDocument.CreateElement(myRowName);
            theXmlFormatXmlElement.InnerText = theRowText;
            for (int i = 0; i < theDataTable.Columns.Count; i++) {
                theXmlName = theDataTable.Columns[i].ColumnName;
                theXmlValue = theDataRow[i].ToString();
                if (Nsize < 0) {
                    // With no selection, empty values, DBNull included, get no child element.
                    if (theXmlValue.Length > 0) {
                        theChildXmlElement = theXmlDocument.CreateElement(theXmlName);
                        theChildXmlElement.InnerText = theXmlValue;
                        theXmlFormatXmlElement.AppendChild(theChildXmlElement);
                    }
                } else if (Nsize == 0) {
                    // An empty selection document includes every column, empty ones too.
                    theChildXmlElement = theXmlDocument.CreateElement(theXmlName);
                    theChildXmlElement.InnerText = theXmlValue;
                    theXmlFormatXmlElement.AppendChild(theChildXmlElement);
                } else {
                    // Check if current DataRow column is in Selected Column Node Hierarchy
                    string Value = XML.XML_GetDescendantValue(ref theSelectedColumns, theXmlName, true);
                    if(Value != null) {
                        theChildXmlElement = theXmlDocument.CreateElement(theXmlName);
                        theChildXmlElement.InnerText = theXmlValue;
                        theXmlFormatXmlElement.AppendChild(theChildXmlElement);
                    }
                }
            }

            return (theXmlFormatXmlElement);
        }

        /// <summary>
        /// Wraps each row as a "ROW" element whose text is its zero-based index. The parent is
        /// named theTableName, else the table's own name, else "DataTable". Rows use the
        /// no-selection mode, so empty values are left out.
        /// </summary>
        public static XmlElement Create_XML(ref XmlDocument theXmlDocument, ref DataTable theDataTable, string theTableName = "", string theTableText = "") {

            XmlElement  theMasterXmlElement, theChildXmlElement;
            DataRow theDataRow;
            string myTableName;

            if (theTableName.Length > 0) myTableName = theTableName;
            else if (theDataTable.TableName.Length > 0) myTableName = theDataTable.TableName;
            else myTableName = "DataTable";
            theMasterXmlElement = theXmlDocument.CreateElement(myTableName);
            // InnerText is set before any child is appended, so the label stays as a text node
            // ahead of the row elements.
            theMasterXmlElement.InnerText = theTableText;

            for (int irowno = 0; irowno < theDataTable.Rows.Count; irowno++) {
                theDataRow = theDataTable.Rows[irowno];
                theChildXmlElement = Create_XML(ref theXmlDocument, ref theDataRow, "ROW", irowno.ToString());
                theMasterXmlElement.AppendChild(theChildXmlElement);
            }

            return (theMasterXmlElement);
        }

        /// <summary>
        /// Same pattern one level up. Each table becomes a child named after itself, with its
        /// zero-based index as text, under a root named by the argument, else the DataSet's name,
        /// else "DataSet".
        /// </summary>
        public static XmlElement Create_XML(ref XmlDocument theXmlDocument, ref DataSet theDataSet, string theDataSetName = "", string theDataSetText = "") {

            XmlElement theMasterXmlElement, theChildXmlElement;
            DataTable theDataTable;
            string myDataSetName;

            if (theDataSetName.Length > 0) myDataSetName = theDataSetName;
            else if (theDataSet.DataSetName.Length > 0) myDataSetName = theDataSet.DataSetName;
            else myDataSetName = "DataSet";
            theMasterXmlElement = theXmlDocument.CreateElement(myDataSetName);
            theMasterXmlElement.InnerText = theDataSetText;

            for (int itablenum = 0; itablenum < theDataSet.Tables.Count; itablenum++) {
                theDataTable = theDataSet.Tables[itablenum];
                theChildXmlElement = Create_XML(ref theXmlDocument, ref theDataTable, theDataTable.TableName, itablenum.ToString());
                theMasterXmlElement.AppendChild(theChildXmlElement);
            }
            return (theMasterXmlElement);
        }
        #endregion

        #region Display Functions

        /// <summary>
        /// Formats a row as "name=value" pairs. Option 0, and any unknown value, puts one indented
        /// pair per line; 1 puts all pairs on one comma-separated line; 2 and 3 do the same but
        /// skip empty values. A deleted row returns a fixed message, because reading its current
        /// values would throw.
        /// </summary>
        public static string Display_DataRow(ref DataRow theDataRow, int theDisplayOption = 0) {
            
            string Result = "";
            if (theDataRow.RowState == DataRowState.Deleted) return (Result = "DataRow Deleted\r\n");
            int Ncolumns = theDataRow.Table.Columns.Count;
            string myColumnName, myColumnValue;
            for (int i = 0; i < Ncolumns; i++) {
                myColumnName = theDataRow.Table.Columns[i].ColumnName;
                myColumnValue = theDataRow[i].ToString();
                switch (theDisplayOption) {
                    case 0: // Display Everything
                        Result += string.Format("  {0}={1}\r\n", myColumnName, myColumnValue);
                        break;
                    case 1: // Display Everything on one line
                        // The first pair is the one written while Result is still empty, so it
                        // gets the two-space indent instead of a ", " separator.
                        if(Result.Length <= 0) Result += string.Format("  {0}={1}", myColumnName, myColumnValue);
                        else Result += string.Format(", {0}={1}", myColumnName, myColumnValue);
                        break;
                    case 2: // Don't Display empty
                        if(myColumnValue.Length > 0) Result += string.Format("  {0}={1}\r\n", myColumnName, myColumnValue);
                        break;
                    case 3: // Don't Display empty on one line
                        if (myColumnValue.Length > 0) {
                            if (Result.Length <= 0) Result += string.Format("  {0}={1}", myColumnName, myColumnValue);
                            else Result += string.Format(", {0}={1}", myColumnName, myColumnValue);
                        }
                        break;
                    default: // Display Everything
                        Result += string.Format("  {0}={1}\r\n", myColumnName, myColumnValue);
                        break;
                }
            }
            return (Result);
        }

        /// <summary>
        /// Builds a column-aligned text table for a query by running it twice. The first pass only
        /// measures the widest name, type and value of each field; the second pads every record to
        /// that width plus two spaces. A failure returns an error message in place of the report.
        /// The connection must be open, and both runs must return the same data for the widths to
        /// fit.
        /// </summary>
        public static string Display_Data_UsingQuery(OleDbConnection theConnection, string theSelectSQL) {

            string theResult = "";
            string theLine;
            OleDbCommand theCommand;
            OleDbDataReader theReader;
            int irecord, Nfields;
            string myData;
            int[] myMax;
            int mygap;
            string myField;
            string myFormat;

            // Execute Select statement
            try {
                theCommand = new OleDbCommand(theSelectSQL, theConnection);
            } catch (Exception theException) {
                theResult = string.Format("ERROR: {0}\r\n", DatabaseError.CommandError.ToString());
                theResult += APP.ShowException(theException);
                return (theResult);
            }

            try {
                theReader = theCommand.ExecuteReader();
            } catch (Exception theException) {
                theResult = string.Format("ERROR: {0}\r\n", DatabaseError.ReaderError.ToString());
                theResult += APP.ShowException(theException);
                return (theResult);
            }

            // Beginning inventory of data
            Nfields = theReader.FieldCount;

            // Determine maximum length for each field
            myMax = new int[Nfields];
            for (int i = 0; i < Nfields; i++ ) myMax[i] = 0;

            // Search Names of Fields
            mygap = 2;
            
            // Field names set the starting width; type names and values can only widen it, since
            // later passes take the maximum.
            for (int i = 0; i < Nfields; i++) {
                myData = theReader.GetName(i);
                myMax[i] = myData.Length;
            }

            // Search Data Types of Fields
            for (int i = 0; i < Nfields; i++) {
                myData = theReader.GetFieldType(i).ToString();
                myMax[i] = Math.Max(myMax[i], myData.Length);
            }

            // Search Data Type Names of Fields
            for (int i = 0; i < Nfields; i++) {
                myData = theReader.GetDataTypeName(i).ToString();
                myMax[i] = Math.Max(myMax[i], myData.Length);
            }

            // Search over query results for maximum length of each fields
            while(theReader.Read()) {
                for (int i = 0; i < Nfields; i++) {
                    myData = theReader[i].ToString();
                    myMax[i] = Math.Max(myMax[i], myData.Length);
                }
            }

            theResult += string.Format("Query: {0}\r\n", theSelectSQL);
            theResult += string.Format("Column Count={0}\r\n", Nfields);
            
            // Format Names
            theLine = "";
            for (int i = 0; i < Nfields; i++) {
                // Doubled braces produce literal braces, so a width of 10 plus the gap of 2 builds
                // the format string "{0,-12}".
                myFormat = string.Format("{{0,-{0}}}", myMax[i] + mygap);
                    myField = theReader.GetName(i);
                    if (i == 0) {
                        // The first column gets a row label and a tab in front. The label sits
                        // outside the padded field, so it does not count toward the width.
                        theLine += string.Format("Name\t" + myFormat, myField);
                    } else theLine += string.Format(myFormat, myField);
            }
            theLine += "\r\n";
            theResult += theLine;

            // Format Data Type Names
            theLine = "";
            for (int i = 0; i < Nfields; i++) {
                myFormat = string.Format("{{0,-{0}}}", myMax[i] + mygap);
                myField = theReader.GetDataTypeName(i).ToString();
                if (i == 0) {
                    theLine += string.Format("D Type\t" + myFormat, myField);
                } else theLine += string.Format(myFormat, myField);
            }
            theLine += "\r\n";
            theResult += theLine;

            // Format Field Types
            theLine = "";
            for (int i = 0; i < Nfields; i++) {
                myFormat = string.Format("{{0,-{0}}}", myMax[i] + mygap);
                myField = theReader.GetFieldType(i).ToString();
                if (i == 0) {
                    theLine += string.Format("F Type\t" + myFormat, myField);
                } else theLine += string.Format(myFormat, myField);
            }
            theLine += "\r\n";
            theResult += theLine;
            theResult += "ROW\r\n";

            // The measuring pass has used up the first reader, so it is closed here before the
            // same command runs again.
            theReader.Close();

            // Run Query again and format data
            try {
                theReader = theCommand.ExecuteReader();
            } catch (Exception theException) {
                theResult = string.Format("ERROR: {0}\r\n", DatabaseError.ExceptionOccurred.ToString());
                theResult += APP.ShowException(theException);
                return (theResult);
            }

            irecord = 0;
            Nfields = theReader.FieldCount;

            while (theReader.Read()) {
                irecord += 1;
                theLine = "";
                for (int i = 0; i < Nfields; i++) {
                    myFormat = string.Format("{{0,-{0}}}", myMax[i] + mygap);
                    myData = theReader[i].ToString();
                    // Records are numbered from 1 through the second format argument {1}, so the
                    // third record starts with "[3]\t".
                    if (i == 0) theLine += string.Format("[{1}]\t" + myFormat, myData, irecord);
                    else theLine += string.Format(myFormat, myData);
                }
                theLine += "\r\n";
                theResult += theLine;
            }
            theResult += string.Format("Total Rows:{0}\r\n", irecord);
            theResult += "\t***** END OF DATA *****\r\n";

            theReader.Close();

            return (theResult);
        }

        /// <summary>
        /// Needs an open connection and sets theResult to Schema.Display_Schema's rendering of the
        /// "Tables" schema collection, replacing any earlier text rather than adding to it.
        /// </summary>
        public static DatabaseError List_MetaSchemaTables(ref string theResult, OleDbConnection theConnection) {
            DatabaseError myDatabaseError;
            string theLine;
            string theTableFilter;

            theLine = "";
            theTableFilter = "Tables";
            if (theConnection.State != ConnectionState.Open) return (DatabaseError.ConnectionStateError);

            DataTable theDataTable = theConnection.GetSchema(theTableFilter);
            string theString = "";
            theString += Schema.Display_Schema(ref theDataTable);
            theLine += theString;

            theResult = theLine;
            myDatabaseError = DatabaseError.OK;

            return (myDatabaseError);
        }

        /// <summary>
        /// Renders a DataTable as aligned text whose header rows grow with DisplayDetail. Level 0
        /// gives column names; 1 adds table properties, ordinals, types, max lengths and captions;
        /// 2 adds null, unique, auto-increment, read-only and default rows; 3 adds expression,
        /// prefix and namespace; 4 adds column mapping. Data rows follow, each column padded to its
        /// widest measured text plus two.
        /// </summary>
        public static string Display_DataTable_Data(ref DataTable theDataTable, int DisplayDetail = 0) {
         
            string theResult = "";
            string theLine, myFormat, myColumnFormat;
            int Nrows = theDataTable.Rows.Count, Ncolumns = theDataTable.Columns.Count, mygap;
            DataRow theDataRow;
            int[] myMax;

            // Display table name
            string myTableName = theDataTable.TableName;
            theResult += string.Format("TableName={0}\r\n", myTableName);

            // Table-level properties and primary key columns are listed only from level 1.
            if (DisplayDetail >= 1) {
                theResult += "  TableProperties:\r\n";
                theResult += string.Format("    Rows={0}, Columns={1}\r\n", Nrows, Ncolumns);
                theResult += string.Format("    {0}={1}\r\n", "CaseSensitive", theDataTable.CaseSensitive.ToString());
                theResult += string.Format("    {0}={1}\r\n", "Namespace", theDataTable.Namespace.ToString());
                theResult += string.Format("    {0}={1}\r\n", "Prefix", theDataTable.Prefix.ToString());
                theResult += string.Format("    ExtendedProperties:\r\n");
                foreach (string theKey in theDataTable.ExtendedProperties.Keys)
                    theResult += string.Format("      {0}[{1}]={2}\r\n", "ExtendedProperty", theKey, theDataTable.ExtendedProperties[theKey].ToString());
                theResult += string.Format("    PrimaryKeys:\r\n");
                for (int ik = 0; ik < theDataTable.PrimaryKey.Length; ik++)
                    theResult += string.Format("      {0}[{1}]={2}\r\n", "PrimaryKey", ik, theDataTable.PrimaryKey[ik].ColumnName);
            }

            // Determine Max length for all fields           
            myMax = new int[Ncolumns];
            // Every data column is at least 6 wide. Nmax, the width of the label column on the
            // left of header rows, also starts at 6.
            int minsize = 6;
            var theString = "";
            int Nmax = minsize;

            // Key Size
            for (int i = 0; i < Ncolumns; i++) myMax[i] = minsize;

            // Extended Property String Size
            for (int i = 0; i < Ncolumns; i++) {
                // Extended property keys widen the label column, and their values widen the data
                // column they belong to.
                foreach (string myKey in theDataTable.Columns[i].ExtendedProperties.Keys) {

                    // Key String Size
                    Nmax = Math.Max(Nmax, myKey.Length);

                    // Schema Field String Size
                    theString = theDataTable.Columns[i].ExtendedProperties[myKey].ToString();
                    myMax[i] = Math.Max(myMax[i], theString.Length);
                }
            }

            if (DisplayDetail >= 1) {
                // Schema Field names string size
                string[] SchemaFieldNames = new string[] { "NAME", "ORD", "Type", "Max", "NULL?", "UNIQ?", "AUTO?", "RO?", "DEFT", "EXPR", "PFX", "NMSPC", "MAP", "CAPTN" };
                foreach (string thefiledname in SchemaFieldNames) {
                    Nmax = Math.Max(Nmax, thefiledname.Length);
                }
            }

            // Column Name string size
            for (int i = 0; i < Ncolumns; i++) {
                theString = theDataTable.Columns[i].ColumnName;
                myMax[i] = Math.Max(myMax[i], theString.Length);
            }

            if(DisplayDetail >= 1) {
                // Caption string size
                for (int i = 0; i < Ncolumns; i++) {
                    theString = theDataTable.Columns[i].Caption;
                    myMax[i] = Math.Max(myMax[i], theString.Length);
                }
            }
            if (DisplayDetail >= 2) {
                // DataType string size
                for (int i = 0; i < Ncolumns; i++) {
                    theString = theDataTable.Columns[i].DataType.ToString();
                    // Cuts everything up to the first dot, so "System.Int32" is measured and
                    // printed as "Int32". A name without a dot stays whole, because IndexOf
                    // returns -1 and Substring(0) keeps it all.
                    int ipos = theString.IndexOf('.');
                    theString = theString.Substring(ipos + 1);
                    myMax[i] = Math.Max(myMax[i], theString.Length);
                }
            }

            // Every cell value is measured, so one long value widens its whole column, header rows
            // included.
            for (int irecord = 0; irecord < Nrows; irecord++) {
                theDataRow = theDataTable.Rows[irecord];
                for (int ichoice = 0; ichoice < Ncolumns; ichoice++) {
                    theString = theDataRow[ichoice].ToString();
                    myMax[ichoice] = Math.Max(myMax[ichoice], theString.Length);
                }
            }
            mygap = 2;
            // Header rows pass the value as {0} and the label as {1}. This format writes the label
            // first, padded to the label width; Nmax 6 gives "{1,-8}".
            myFormat = string.Format("{{1,-{0}}}", Nmax + mygap);

            // The names row appears at any non-negative level. A negative DisplayDetail leaves it
            // out, but data rows still follow.
            if (DisplayDetail >= 0) {
                // Field Names
                theLine = "";
                for (int i = 0; i < Ncolumns; i++) {
                    myColumnFormat = string.Format("{{0,-{0}}}", myMax[i] + mygap);
                    theString = theDataTable.Columns[i].ColumnName;
                    if (i == 0) {
                        // The label is written only before the first column, so each header row
                        // has one label followed by every column's value.
                        theLine += string.Format(myFormat + myColumnFormat, theString, "NAME");
                    } else theLine += string.Format(myColumnFormat, theString);
                }
                theLine += "\r\n";
                theResult += theLine;
            }

            if (DisplayDetail >= 1) {
                // Field Ordinals
                theLine = "";
                for (int i = 0; i < Ncolumns; i++) {
                    myColumnFormat = string.Format("{{0,-{0}}}", myMax[i] + mygap);
                    theString = theDataTable.Columns[i].Ordinal.ToString();
                    if (i == 0) {
                        theLine += string.Format(myFormat + myColumnFormat, theString, "ORD");
                    } else theLine += string.Format(myColumnFormat, theString);
                }
                theLine += "\r\n";
                theResult += theLine;
            }

            if (DisplayDetail >= 1) {
                // Field Datatypes
                theLine = "";
                for (int i = 0; i < Ncolumns; i++) {
                    myColumnFormat = string.Format("{{0,-{0}}}", myMax[i] + mygap);
                    theString = theDataTable.Columns[i].DataType.ToString();
                    int ipos = theString.IndexOf('.');
                    theString = theString.Substring(ipos + 1);
                    if (i == 0) {
                        theLine += string.Format(myFormat + myColumnFormat, theString, "Type");
                    } else theLine += string.Format(myColumnFormat, theString);
                }
                theLine += "\r\n";
                theResult += theLine;
            }

            if (DisplayDetail >= 1) {
                // Field Maxlengths
                theLine = "";
                for (int i = 0; i < Ncolumns; i++) {
                    myColumnFormat = string.Format("{{0,-{0}}}", myMax[i] + mygap);
                    theString = theDataTable.Columns[i].MaxLength.ToString();
                    if (i == 0) {
                        theLine += string.Format(myFormat + myColumnFormat, theString, "Max");
                    } else theLine += string.Format(myColumnFormat, theString);
                }
                theLine += "\r\n";
                theResult += theLine;
            }

            if (DisplayDetail >= 2) {
                // Field Allow NULLs
                theLine = "";
                for (int i = 0; i < Ncolumns; i++) {
                    myColumnFormat = string.Format("{{0,-{0}}}", myMax[i] + mygap);
                    theString = (theDataTable.Columns[i].AllowDBNull) ? "YES" : "NO";
                    if (i == 0) {
                        theLine += string.Format(myFormat + myColumnFormat, theString, "NULL?");
                    } else theLine += string.Format(myColumnFormat, theString);
                }
                theLine += "\r\n";
                theResult += theLine;
            }

            if (DisplayDetail >= 2) {
                // Field Unique
                theLine = "";
                for (int i = 0; i < Ncolumns; i++) {
                    myColumnFormat = string.Format("{{0,-{0}}}", myMax[i] + mygap);
                    theString = (theDataTable.Columns[i].Unique) ? "YES" : "NO";
                    if (i == 0) {
                        theLine += string.Format(myFormat + myColumnFormat, theString, "UNIQ?");
                    } else theLine += string.Format(myColumnFormat, theString);
                }
                theLine += "\r\n";
                theResult += theLine;
            }

            if (DisplayDetail >= 2) {
                // Field Auto Increment
                theLine = "";
                for (int i = 0; i < Ncolumns; i++) {
                    myColumnFormat = string.Format("{{0,-{0}}}", myMax[i] + mygap);
                    if (theDataTable.Columns[i].AutoIncrement)
                        theString = string.Format("{0}/{1}", theDataTable.Columns[i].AutoIncrementSeed, theDataTable.Columns[i].AutoIncrementStep);
                    else theString = "NO";
                    if (i == 0) {
                        theLine += string.Format(myFormat + myColumnFormat, theString, "AUTO?");
                    } else theLine += string.Format(myColumnFormat, theString);
                }
                theLine += "\r\n";
                theResult += theLine;
            }

            if (DisplayDetail >= 2) {
                // Field ReadOnly
                theLine = "";
                for (int i = 0; i < Ncolumns; i++) {
                    myColumnFormat = string.Format("{{0,-{0}}}", myMax[i] + mygap);
                    theString = (theDataTable.Columns[i].ReadOnly) ? "YES" : "NO";
                    if (i == 0) {
                        theLine += string.Format(myFormat + myColumnFormat, theString, "RO?");
                    } else theLine += string.Format(myColumnFormat, theString);
                }
                theLine += "\r\n";
                theResult += theLine;
            }

            if (DisplayDetail >= 2) {
                // Field Default Value
                theLine = "";
                for (int i = 0; i < Ncolumns; i++) {
                    myColumnFormat = string.Format("{{0,-{0}}}", myMax[i] + mygap);
                    // DefaultValue is DBNull for a column with no default, and that prints as
                    // empty text.
                    theString = theDataTable.Columns[i].DefaultValue.ToString();
                    if (i == 0) {
                        theLine += string.Format(myFormat + myColumnFormat, theString, "DEFT");
                    } else theLine += string.Format(myColumnFormat, theString);
                }
                theLine += "\r\n";
                theResult += theLine;
            }

            if (DisplayDetail >= 3) {
                // Field Expression
                theLine = "";
                for (int i = 0; i < Ncolumns; i++) {
                    myColumnFormat = string.Format("{{0,-{0}}}", myMax[i] + mygap);
                    theString = theDataTable.Columns[i].Expression.ToString();
                    if (i == 0) {
                        theLine += string.Format(myFormat + myColumnFormat, theString, "EXPR");
                    } else theLine += string.Format(myColumnFormat, theString);
                }
                theLine += "\r\n";
                theResult += theLine;
            }

            if (DisplayDetail >= 3) {
                // Field Prefix
                theLine = "";
                for (int i = 0; i < Ncolumns; i++) {
                    myColumnFormat = string.Format("{{0,-{0}}}", myMax[i] + mygap);
                    theString = theDataTable.Columns[i].Prefix.ToString();
                    if (i == 0) {
                        theLine += string.Format(myFormat + myColumnFormat, theString, "PFX");
                    } else theLine += string.Format(myColumnFormat, theString);
                }
                theLine += "\r\n";
                theResult += theLine;
            }

            if (DisplayDetail >= 3) {
                // Field Namespace
                theLine = "";
                for (int i = 0; i < Ncolumns; i++) {
                    myColumnFormat = string.Format("{{0,-{0}}}", myMax[i] + mygap);
                    theString = theDataTable.Columns[i].Namespace.ToString();
                    if (i == 0) {
                        theLine += string.Format(myFormat + myColumnFormat, theString, "NMSPC");
                    } else theLine += string.Format(myColumnFormat, theString);
                }
                theLine += "\r\n";
                theResult += theLine;
            }

            if (DisplayDetail >= 4) {
                // Field Mapping
                theLine = "";
                for (int i = 0; i < Ncolumns; i++) {
                    myColumnFormat = string.Format("{{0,-{0}}}", myMax[i] + mygap);
                    theString = theDataTable.Columns[i].ColumnMapping.ToString();
                    if (i == 0) {
                        theLine += string.Format(myFormat + myColumnFormat, theString, "MAP");
                    } else theLine += string.Format(myColumnFormat, theString);
                }
                theLine += "\r\n";
                theResult += theLine;
            }
            
            if(DisplayDetail >= 1) {
                // Field Caption
                theLine = "";
                for (int i = 0; i < Ncolumns; i++) {
                    myColumnFormat = string.Format("{{0,-{0}}}", myMax[i] + mygap);
                    theString = theDataTable.Columns[i].Caption;
                    if (i == 0) {
                        theLine += string.Format(myFormat + myColumnFormat, theString, "CAPTN");
                    } else theLine += string.Format(myColumnFormat, theString);
                }
                theLine += "\r\n";
                theResult += theLine;
            }

           if (DisplayDetail >= 1) {
               // Field Extended Properties
               theLine = "";
               for (int i = 0; i < Ncolumns; i++) {
                   myColumnFormat = string.Format("{{0,-{0}}}", myMax[i] + mygap);
                   foreach (string theKey in theDataTable.Columns[i].ExtendedProperties.Keys) {
                       theString = theDataTable.Columns[i].ExtendedProperties[theKey].ToString();
                       if (i == 0) {
                           theLine += string.Format(myFormat + myColumnFormat, theKey, theString);
                       } else theLine += string.Format(myColumnFormat, theString);
                   }
               }
           }

            // Display Data
           for (int i = 0; i < Nrows; i++) {
               theLine = "";
               theDataRow = theDataTable.Rows[i];
               for (int j = 0; j < Ncolumns; j++) {
                   myFormat = string.Format("{{0,-{0}}}", myMax[j] + mygap);
                   theString = theDataRow[j].ToString();
                   if (j == 0) theLine += string.Format("[{1}]\t" + myFormat, theString, i);
                   else theLine += string.Format(myFormat, theString);
               }
               theLine += "\r\n";
               theResult += theLine;
            }
           // The end marker is always appended, so an empty table still shows its name, its
           // headers and this line.
           theLine = "\t===== END OF TABLE =====\r\n";
            theResult += theLine;

            return theResult;
        }
        #endregion
    }
}
