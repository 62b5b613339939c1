// Stands in for Microsoft's ADO and ADOX COM libraries (msado15.dll, msadox.dll) of the Access engine: the
// connection, catalog, table, column and key objects Schema.cs uses, doing the work on a SQLite file through
// the OLE DB replacement (stubs/OleDb.cs). Column descriptions are kept on the column object only.
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using Mono.Data.Sqlite;

namespace ADODB
{
    // Base of Connection15 in src/ADODB/ADO.cs.
    public interface _ADO { }

    public enum ConnectOptionEnum
    {
        adConnectUnspecified = -1,
        adAsyncConnect = 16,
    }

    public class Connection
    {
        internal OleDbConnection m_Connection;

        public void Open(string ConnectionString, string UserID = "", string Password = "", int Options = -1)
        {
            m_Connection = new OleDbConnection(ConnectionString);
            m_Connection.Open();
        }

        // Schema.cs calls this through dynamic, where COM ignored the case of Close.
        public void close()
        {
            m_Connection.Close();
        }
    }
}

namespace ADOX
{
    // Base of Properties and Keys in src/ADODB/ADO.cs.
    public interface _Collection { }

    public enum DataTypeEnum
    {
        adInteger = 3,
        adDouble = 5,
        adDate = 7,
        adVarWChar = 202,
        adLongVarWChar = 203,
    }

    public class Catalog
    {
        public object ActiveConnection { get; set; }

        public Tables Tables { get { return new Tables(this); } }

        // Makes the empty database file and leaves the catalog connected to it.
        public object Create(string ConnectString)
        {
            SqliteConnection.CreateFile(new OleDbConnection(ConnectString).DataSource);
            ADODB.Connection myConnection = new ADODB.Connection();
            myConnection.Open(ConnectString);
            return ActiveConnection = myConnection;
        }
    }

    public class Tables : _Collection
    {
        private Catalog m_Catalog;

        internal Tables(Catalog theCatalog) { m_Catalog = theCatalog; }

        private OleDbConnection Connection { get { return ((ADODB.Connection)m_Catalog.ActiveConnection).m_Connection; } }

        // A table of the database, with its columns; a missing table throws.
        public Table this[object Item]
        {
            get
            {
                Table myTable = new Table { Name = Item.ToString() };
                using (OleDbDataReader myReader = new OleDbCommand("SELECT * FROM [" + myTable.Name + "] WHERE 0", Connection).ExecuteReader())
                    for (int i = 0; i < myReader.FieldCount; i++) myTable.Columns.Append(myReader.GetName(i));
                return myTable;
            }
        }

        // CREATE TABLE with the table's columns and keys.
        public void Append(object Item)
        {
            Table myTable = (Table)Item;
            IEnumerable<string> myParts = myTable.Columns.m_List.Select(c => "[" + c.Name + "] " + c.SqlType
                + ((c.Attributes & ColumnAttributesEnum.adColNullable) == 0 ? " NOT NULL" : ""));
            string myCommand = string.Format("CREATE TABLE [{0}] ({1})", myTable.Name,
                string.Join(", ", myParts.Concat(((KeyList)myTable.Keys).m_List)));
            new OleDbCommand(myCommand, Connection).ExecuteNonQuery();
        }
    }

    public class Table
    {
        public string Name { get; set; }
        public Columns Columns { get; } = new Columns();
        public Keys Keys { get; } = new KeyList();
    }

    public class Columns : _Collection
    {
        internal List<Column> m_List = new List<Column>();

        public Column this[object Item] { get { return m_List.Single(c => c.Name == Item.ToString()); } }

        public void Append(object Item, DataTypeEnum Type = DataTypeEnum.adVarWChar, int DefinedSize = 0)
        {
            m_List.Add(Item as Column ?? new Column { Name = Item.ToString(), Type = Type, DefinedSize = DefinedSize });
        }
    }

    public class Column
    {
        public string Name { get; set; }
        public DataTypeEnum Type { get; set; } = DataTypeEnum.adVarWChar;
        public int DefinedSize { get; set; }
        public ColumnAttributesEnum Attributes { get; set; }
        public Properties Properties { get; } = new PropertyList();

        // The Access SQL type of the column; as in Access, text without a size is 255 long and compares without case.
        internal string SqlType
        {
            get
            {
                switch (Type)
                {
                    case DataTypeEnum.adInteger: return "INT";
                    case DataTypeEnum.adDouble: return "DOUBLE";
                    case DataTypeEnum.adDate: return "DATETIME";
                    case DataTypeEnum.adLongVarWChar: return "MEMO COLLATE NOCASE";
                    default: return string.Format("TEXT({0}) COLLATE NOCASE", DefinedSize > 0 ? DefinedSize : 255);
                }
            }
        }
    }

    internal class KeyList : Keys
    {
        internal List<string> m_List = new List<string>();

        public void Append(object Item, KeyTypeEnum Type, object Column, string RelatedTable = "", string RelatedColumn = "")
        {
            string myKind = Type == KeyTypeEnum.adKeyPrimary ? "PRIMARY KEY" : Type == KeyTypeEnum.adKeyUnique ? "UNIQUE" : "FOREIGN KEY";
            string myReference = Type == KeyTypeEnum.adKeyForeign ? string.Format(" REFERENCES [{0}] ([{1}])", RelatedTable, RelatedColumn) : "";
            m_List.Add(string.Format("CONSTRAINT [{0}] {1} ([{2}]){3}", Item, myKind, Column, myReference));
        }
    }

    internal class PropertyList : Properties
    {
        private Dictionary<string, Property> m_List = new Dictionary<string, Property>();

        public Property this[object Item]
        {
            get
            {
                Property myProperty;
                if (!m_List.TryGetValue(Item.ToString(), out myProperty)) m_List[Item.ToString()] = myProperty = new PropertyValue();
                return myProperty;
            }
        }
    }

    internal class PropertyValue : Property
    {
        public object Value { get; set; }
    }
}
