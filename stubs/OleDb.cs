// Stands in for System.Data.OleDb with Microsoft's Access provider (Jet/ACE), which Mono does not implement:
// the members the code calls, doing the work on SQLite files through Mono.Data.Sqlite, with what the code
// relies on from Access: the full Data Source while closed, TABLE_TYPE "TABLE", #date# literals, date/time
// and yes/no text written into such columns, and Table.Column names for columns a join holds twice.
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        internal SqliteConnection m_Sqlite = new SqliteConnection();
        private DbConnectionStringBuilder m_Builder = new DbConnectionStringBuilder();
        private string m_ConnectionString = "";

        public OleDbConnection() { }

        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString
        {
            get { return m_ConnectionString; }
            set
            {
                // The Provider keyword is never checked here, whereas the library's
                // OleDbConnection refuses a connection string that names no provider.
                m_Builder.ConnectionString = m_ConnectionString = value;
                // Access opens only an existing file; SQLite is given the path with native separators.
                m_Sqlite.ConnectionString = new SqliteConnectionStringBuilder { DataSource = DataSource.Replace('\\', Path.DirectorySeparatorChar), FailIfMissing = true }.ToString();
            }
        }

        public override string DataSource { get { return Value("Data Source"); } }
        public string Provider { get { return Value("Provider"); } }
        public override string Database { get { return ""; } }
        public override string ServerVersion { get { return m_Sqlite.ServerVersion; } }
        public override ConnectionState State { get { return m_Sqlite.State; } }

        public override void Open() { m_Sqlite.Open(); }
        public override void Close() { m_Sqlite.Close(); }
        // Disposing closes the file, as Access's provider does.
        protected override void Dispose(bool disposing) { if (disposing) m_Sqlite.Dispose(); base.Dispose(disposing); }
        public override void ChangeDatabase(string databaseName) { m_Sqlite.ChangeDatabase(databaseName); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return m_Sqlite.BeginTransaction(isolationLevel); }
        protected override DbCommand CreateDbCommand() { return m_Sqlite.CreateCommand(); }
        public override DataTable GetSchema() { return m_Sqlite.GetSchema(); }

        // Tables come as Access lists them: TABLE_TYPE "TABLE" / "SYSTEM TABLE", sorted by type and name.
        public override DataTable GetSchema(string collectionName)
        {
            DataTable mySchema = m_Sqlite.GetSchema(collectionName);
            if (collectionName != "Tables") return mySchema;
            foreach (DataRow myRow in mySchema.Rows) myRow["TABLE_TYPE"] = myRow["TABLE_TYPE"].ToString().ToUpperInvariant().Replace('_', ' ');
            mySchema.DefaultView.Sort = "TABLE_TYPE, TABLE_NAME";
            return mySchema.DefaultView.ToTable();
        }

        private string Value(string theKey)
        {
            object myValue;
            return m_Builder.TryGetValue(theKey, out myValue) ? myValue.ToString() : "";
        }
    }

    /// <summary>
    /// Unlike the library's OleDbCommand, this is not a DbCommand: it has only this constructor, no
    /// public setter for CommandText or Connection, no CommandType and no ExecuteScalar.
    /// </summary>
    public sealed class OleDbCommand : IDisposable
    {
        // A quoted string (kept as it is) or an Access #date# literal.
        private static readonly Regex s_DateLiteral = new Regex(@"'(?:[^']|'')*'|#([^#']+)#");
        private static readonly Regex s_Update = new Regex(@"^\s*UPDATE\s+(\S+)\s+SET\s+(\S+?)\s*=\s*('(?:[^']|'')*')", RegexOptions.IgnoreCase);
        private static readonly Regex s_Insert = new Regex(@"^(\s*INSERT\s+INTO\s+(\S+)\s+VALUES\s*\()(.*)(\)\s*;?\s*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex s_Value = new Regex(@"'(?:[^']|'')*'|[^,'\s][^,']*");

        internal SqliteCommand m_Command;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            Connection = connection;
            m_Command = new SqliteCommand(s_DateLiteral.Replace(cmdText, m => m.Groups[1].Success ? DateLiteral(m.Groups[1].Value, m.Value, CultureInfo.InvariantCulture, CultureInfo.GetCultureInfo("en-GB")) : m.Value), connection.m_Sqlite);
        }

        public OleDbConnection Connection { get; private set; }
        public SqliteParameterCollection Parameters { get { return m_Command.Parameters; } }

        public int ExecuteNonQuery()
        {
            m_Command.CommandText = TypedLiterals(m_Command.CommandText);
            return m_Command.ExecuteNonQuery();
        }

        public OleDbDataReader ExecuteReader() { return new OleDbDataReader(m_Command.ExecuteReader()); }

        public void Dispose() { m_Command.Dispose(); }

        // Access reads date/time, yes/no and number text (as DataRow values print in the current culture) into
        // such columns of an UPDATE or INSERT; SQLite keeps the text, so it is written as ISO date text, 1/0 or
        // an invariant number.
        private string TypedLiterals(string theSql)
        {
            Match myMatch = s_Update.Match(theSql);
            if (myMatch.Success)
            {
                Type myType = ColumnTypes(myMatch.Groups[1].Value).FirstOrDefault(c => string.Equals(c.Key, myMatch.Groups[2].Value.Trim('[', ']'), StringComparison.OrdinalIgnoreCase)).Value;
                Group myValue = myMatch.Groups[3];
                return theSql.Substring(0, myValue.Index) + TypedLiteral(myType, myValue.Value) + theSql.Substring(myValue.Index + myValue.Length);
            }
            myMatch = s_Insert.Match(theSql);
            if (!myMatch.Success) return theSql;
            Type[] myTypes = ColumnTypes(myMatch.Groups[2].Value).Select(c => c.Value).ToArray();
            int i = 0;
            string myValues = s_Value.Replace(myMatch.Groups[3].Value, m => TypedLiteral(myTypes.ElementAtOrDefault(i++), m.Value));
            return myMatch.Groups[1].Value + myValues + myMatch.Groups[4].Value;
        }

        private List<KeyValuePair<string, Type>> ColumnTypes(string theTable)
        {
            using (SqliteDataReader myReader = new SqliteCommand("SELECT * FROM " + theTable + " WHERE 0", m_Command.Connection).ExecuteReader())
                return Enumerable.Range(0, myReader.FieldCount).Select(i => new KeyValuePair<string, Type>(myReader.GetName(i), myReader.GetFieldType(i))).ToList();
        }

        private static string TypedLiteral(Type theType, string theLiteral)
        {
            if (!theLiteral.StartsWith("'")) return theLiteral;
            string myText = theLiteral.Substring(1, theLiteral.Length - 2).Replace("''", "'");
            bool myBool;
            if (theType == typeof(DateTime)) return DateLiteral(myText, theLiteral, CultureInfo.CurrentCulture);
            if (theType == typeof(bool) && bool.TryParse(myText, out myBool)) return myBool ? "1" : "0";
            double myNumber;
            if ((theType == typeof(double) || theType == typeof(float) || theType == typeof(decimal)) && double.TryParse(myText, NumberStyles.Float, CultureInfo.CurrentCulture, out myNumber))
                return myNumber.ToString("R", CultureInfo.InvariantCulture);
            return theLiteral;
        }

        // Access reads a #date# literal as month/day/year (day/month/year only where that can't be a date),
        // whatever the machine's culture, and date text written into a date column in the machine's culture.
        private static string DateLiteral(string theText, string theLiteral, params CultureInfo[] theCultures)
        {
            DateTime myDate = DateTime.MinValue;
            if (!theCultures.Any(c => DateTime.TryParse(theText, c, DateTimeStyles.None, out myDate))) return theLiteral;
            return "'" + myDate.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
        }
    }

    public sealed class OleDbDataReader : DbDataReader
    {
        private SqliteDataReader m_Reader;
        private string[] m_Names;

        // As Access does, a column name that a join holds more than once comes as Table.Column.
        internal OleDbDataReader(SqliteDataReader theReader)
        {
            m_Reader = theReader;
            m_Names = Enumerable.Range(0, theReader.FieldCount).Select(theReader.GetName).ToArray();
            Func<string, bool> isTwice = n => m_Names.Count(x => string.Equals(x, n, StringComparison.OrdinalIgnoreCase)) > 1;
            if (!m_Names.Any(isTwice)) return;
            DataTable mySchema = theReader.GetSchemaTable();
            m_Names = m_Names.Select((n, i) => isTwice(n) ? mySchema.Rows[i]["BaseTableName"] + "." + n : n).ToArray();
        }

        public override string GetName(int ordinal) { return m_Names[ordinal]; }
        /// <summary>
        /// A name that is not found gives -1 here, unlike OleDbDataReader, which throws
        /// IndexOutOfRangeException; the string indexer below then passes that -1 on to the SQLite
        /// reader.
        /// </summary>
        public override int GetOrdinal(string name) { return Array.FindIndex(m_Names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)); }
        public override object this[int ordinal] { get { return m_Reader[ordinal]; } }
        public override object this[string name] { get { return m_Reader[GetOrdinal(name)]; } }
        public override int FieldCount { get { return m_Reader.FieldCount; } }
        public override int Depth { get { return m_Reader.Depth; } }
        public override bool HasRows { get { return m_Reader.HasRows; } }
        public override bool IsClosed { get { return m_Reader.IsClosed; } }
        public override int RecordsAffected { get { return m_Reader.RecordsAffected; } }
        public override bool Read() { return m_Reader.Read(); }
        public override bool NextResult() { return m_Reader.NextResult(); }
        public override void Close() { m_Reader.Close(); }
        public override DataTable GetSchemaTable() { return m_Reader.GetSchemaTable(); }
        public override string GetDataTypeName(int ordinal) { return m_Reader.GetDataTypeName(ordinal); }
        public override Type GetFieldType(int ordinal) { return m_Reader.GetFieldType(ordinal); }
        public override object GetValue(int ordinal) { return m_Reader.GetValue(ordinal); }
        public override int GetValues(object[] values) { return m_Reader.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return m_Reader.IsDBNull(ordinal); }
        public override bool GetBoolean(int ordinal) { return m_Reader.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return m_Reader.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return m_Reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return m_Reader.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return m_Reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override DateTime GetDateTime(int ordinal) { return m_Reader.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return m_Reader.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return m_Reader.GetDouble(ordinal); }
        public override float GetFloat(int ordinal) { return m_Reader.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return m_Reader.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return m_Reader.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return m_Reader.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return m_Reader.GetInt64(ordinal); }
        public override string GetString(int ordinal) { return m_Reader.GetString(ordinal); }
        public override Collections.IEnumerator GetEnumerator() { return new DbEnumerator(this); }
    }

    /// <summary>
    /// Derives from DataAdapter rather than DbDataAdapter as the library's class does, so it has no
    /// InsertCommand, UpdateCommand or DeleteCommand properties; Update uses the inner SQLite
    /// adapter instead.
    /// </summary>
    public sealed class OleDbDataAdapter : DataAdapter
    {
        internal SqliteDataAdapter m_Update;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
            m_Update = new SqliteDataAdapter(SelectCommand.m_Command);
        }

        public OleDbCommand SelectCommand { get; private set; }

        public override int Fill(DataSet dataSet) { return Fill(dataSet, "Table"); }

        // A closed connection is opened for the fill and closed again.
        public int Fill(DataSet dataSet, string srcTable)
        {
            bool myOpened = SelectCommand.Connection.State == ConnectionState.Closed;
            if (myOpened) SelectCommand.Connection.Open();
            try
            {
                using (OleDbDataReader myReader = SelectCommand.ExecuteReader()) return Fill(dataSet, srcTable, myReader, 0, 0);
            }
            finally
            {
                if (myOpened) SelectCommand.Connection.Close();
            }
        }

        public int Update(DataSet dataSet, string srcTable) { return m_Update.Update(dataSet, srcTable); }
    }

    // Gives the adapter's Update its INSERT, UPDATE and DELETE commands, generated by SQLite's builder.
    public sealed class OleDbCommandBuilder
    {
        private OleDbDataAdapter m_DataAdapter;

        public OleDbCommandBuilder() { }

        public OleDbCommandBuilder(OleDbDataAdapter adapter) { DataAdapter = adapter; }

        public OleDbDataAdapter DataAdapter
        {
            get { return m_DataAdapter; }
            // Setting null throws a NullReferenceException here, whereas the library's
            // OleDbCommandBuilder accepts null. This builder also has no GetInsertCommand,
            // GetUpdateCommand or GetDeleteCommand.
            set { m_DataAdapter = value; new SqliteCommandBuilder(value.m_Update); }
        }
    }
}
