using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;

namespace DRADAVAN
{
    /// <summary>
    /// Symbol Table for Configuration and Internal Data Tables
    /// </summary>
    /// <remarks>This data dictionary implementation serves as a holder for a configuration table of any type and a key / row link index. This is functionality not supported by DataTable. The default index is the row number (statred from 0) while alternate indices are specified by defining the index column name or index number in one of the constructors.
    /// 
    /// The dictionary can also be used without the underlying DataTable for efficient internal configuration or data structures.
    /// 
    /// The symbol table offers 2 ToString() variants: one formats as a comma separated value (CSV) list, which is easily imported to most oher Windsows application and one for textual representation of the symbol table.
    ///</remarks>
    public class SymbolTable : DictionaryBase
    {
        /// <summary>
        /// Backing table that owns the rows; the dictionary maps each key to a DataRow of this
        /// table, so a key is only meaningful while its row stays in m_Symbols.
        /// </summary>
        protected DataTable m_Symbols;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public SymbolTable()
        {
            m_Symbols = new DataTable();
        }

        /// <summary>
        /// DataTable Constructor where keys are build by a specified column index.
        /// </summary>
        /// <param name="theConfigFilename">Configuration / data repository containing the configuration or data described in theConfigTableName</param>
        /// <param name="theConfigTableName">Name of a table or view inside the repository</param>
        /// <param name="theKeyFieldName">Identifies the column index used as a key</param>
        public SymbolTable(string theConfigFilename, string theConfigTableName, string theKeyFieldName = "")
        {
            // The table must exist before the load call because it is passed by ref; the load
            // message in sMsg is not examined here.
            m_Symbols = new DataTable();
            string sMsg = "";
            Adapter.Load_DataTable(ref sMsg, ref m_Symbols, theConfigFilename, theConfigTableName, "");
            // An empty key name falls back to column 0 inside CreateSymbolTable, so the first
            // column becomes the key.
            CreateSymbolTable(ref m_Symbols, theKeyFieldName);
        }

        /// <summary>
        /// DataTable initialization, where keys are build by a specified column index.
        /// </summary>
        /// <param name="theConfigFilename">Configuration / data repository containing the configuration or data described in theConfigTableName</param>
        /// <param name="theConfigTableName">Name of a table or view inside the repository</param>
        /// <param name="theKeyFieldNumber">Identifies the column index used as a key</param>
        public SymbolTable(string theConfigFilename, string theConfigTableName, int theKeyFieldNumber)
        {
            // Unlike the name-based constructor, m_Symbols is not created before loading, so this
            // relies on Load_DataTable assigning the ref argument.
            string sMsg = "";
            Adapter.Load_DataTable(ref sMsg, ref m_Symbols, theConfigFilename, theConfigTableName, "");
            CreateSymbolTable(ref m_Symbols, theKeyFieldNumber);
        }

        /// <summary>
        /// DataTable initialization, where keys are build by a specified column index.
        /// </summary>
        /// <param name="theDataTable">Configuration / data repository containing the configuration or data described in theConfigTableName</param>
        /// <param name="theKeyFieldName">Identifies the column index used as a key</param>
        public SymbolTable(ref DataTable theDataTable, string theKeyFieldName = "")
        {
            // The rows are indexed and m_Symbols is set to theDataTable here, so Symbols,
            // Remove, AddRow(string, string[]) and ToString work on the same table unless
            // Symbols is assigned to another one.
            m_Symbols = theDataTable;
            CreateSymbolTable(ref theDataTable, theKeyFieldName);
        }

        /// <summary>
        /// DataTable initialization, where keys are build by a specified column index.
        /// </summary>
        /// <param name="theDataTable">Configuration / data repository containing the configuration or data described in theConfigTableName</param>
        /// <param name="theKeyFieldIndex">Identifies the column index used as a key</param>
        public SymbolTable(ref DataTable theDataTable, int theKeyFieldIndex)
        {
            m_Symbols = theDataTable;
            CreateSymbolTable(ref theDataTable, theKeyFieldIndex);
        }

        /// <summary>
        /// Symbol Table initialization using a reference to a DataTable object defined externally.
        /// </summary>
        ///<param Name="theDataTable">A System.Data.DataTable containing the actual configuration or data for a key/row link index.</param>
        /// <param name="theKeyFieldName">String to identify the column in theDataTable to be used for creating keys.</param>
        public void CreateSymbolTable(ref DataTable theDataTable, string theKeyFieldName = "")
        {
            // An empty name means key by the first column (index 0), not by row position.
            if (theKeyFieldName == String.Empty)
                CreateSymbolTable(ref theDataTable, 0);
            else
            {
                DataRow adrDataRow;
                int iRows = theDataTable.Rows.Count;
                int jCols = theDataTable.Columns.Count;
                string sKeyValue;

                for (int i = 0; i < iRows; i++)
                {
                    adrDataRow = theDataTable.Rows[i];

                    // Throws if theKeyFieldName is not a column of theDataTable; a DBNull value
                    // gives an empty string and is skipped below.
                    sKeyValue = adrDataRow[theKeyFieldName].ToString();
                    // Rows with an empty key are left out of the index, and for duplicate keys
                    // only the first row is kept; later rows stay in the table but cannot be
                    // reached by key.
                    if (sKeyValue.Length > 0)
                        if (!Dictionary.Contains(sKeyValue))
                            AddRow(sKeyValue, adrDataRow);
                }
            }
        }

        /// <summary>
        /// Symbol Table initialization using a reference to a DataTable object defined externally.
        /// </summary>
        ///<param Name="theDataTable">A System.Data.DataTable containing the actual configuration or data for a key/row link index.</param>
        /// <param name="theKeyFieldIndex">String to identify the index number of the column in theDataTable to be used for creating keys.</param>
        public void CreateSymbolTable(ref DataTable theDataTable, int theKeyFieldIndex)
        {
            int iRows = theDataTable.Rows.Count;
            int jCols = theDataTable.Columns.Count;
            DataRow adrDataRow;
            string sKeyValue;

            for (int i = 0; i < iRows; i++)
            {
                adrDataRow = theDataTable.Rows[i];
                // Same rules as the name-based variant: empty keys are skipped, and the first
                // occurrence of a duplicate wins.
                sKeyValue = adrDataRow[theKeyFieldIndex].ToString();  
                if (sKeyValue.Length > 0)
                    if (!Dictionary.Contains(sKeyValue))
                        AddRow(sKeyValue, adrDataRow);
            }
        }

        /// <summary>
        /// Builds a new row from positional values: extra arguments beyond the column count are
        /// ignored, and missing ones are filled with "". For example, with 3 columns and ("a") the
        /// row is ("a", "", "").
        /// </summary>
        public void AddRow(string theKey, params string[] theArgumentList)
        {
            DataRow adrNewRow = m_Symbols.NewRow();
            int maxrSubscripts;
            int nCols = m_Symbols.Columns.Count;

            maxrSubscripts = theArgumentList.Length;
            for (int c = 0; c < nCols; c++)
            {
                // Assigning a string to a column of a non-string type relies on DataRow conversion
                // and throws if the text cannot be converted.
                if (c < maxrSubscripts) adrNewRow[c] = theArgumentList[c];
                else adrNewRow[c] = "";
            }
            // The row is added to the table before the key check, so a row whose key is empty or
            // already present is still stored but not indexed.
            m_Symbols.Rows.Add(adrNewRow);

            // With an empty key, the first argument becomes the key; this throws when no arguments
            // are given, and a row whose first value is also empty remains unindexed.
            if (!(theKey.Length > 0))
            {
                if (theArgumentList[0].Length > 0)
                    AddRow(theArgumentList[0], adrNewRow);
            }
            else AddRow(theKey, adrNewRow);
        }

        /// <summary>
        /// Clear empties the key index before the table is replaced, so no key is left pointing at
        /// a row of the old table.
        /// </summary>
        public void Initialize()
        {
            Clear();
            m_Symbols = new DataTable();
        }


        public void AddColumn(DataColumn theDataColumn)
        {
            m_Symbols.Columns.Add(theDataColumn);
        }

        public void AddColumn(string theColumnName, Type theColumnType)
        {
            m_Symbols.Columns.Add(theColumnName, theColumnType);
        }

        /// <summary>
        /// Symbol Table - Public Accessor
        /// </summary>
        public DataTable Symbols { get { return m_Symbols; } set { m_Symbols = value; } }

        /// <summary>
        /// Table entry accessor / setter
        /// </summary>
        /// <Param name="theKey">"Name of a table entry to be retrieved"</param>
        /// <returns>System.Data.DataRow - A single row from the configuration / data table managed by the symobl table" </returns>
        public DataRow this[string theKey]
        {
            // An unknown key yields null instead of throwing, so callers must check the result.
            get
            {
                if (Contains(theKey)) return (DataRow)Dictionary[theKey];
                else return null;
            }
            set
            {
                // The setter overwrites or adds a mapping without touching m_Symbols; the row
                // assigned need not belong to the table.
                Dictionary[theKey] = value;
            }
        }

        public ICollection Keys
        {
            get { return (Dictionary.Keys); }
        }

        /// <summary>
        /// Searches for a specified key
        /// </summary>
        /// <param name="theKey">"Key to locate in the symbol table"</param>
        /// <returns>bool; true if entry is found / false if not found</returns>
        public bool Contains(string theKey)
        {
            return (Dictionary.Contains(theKey));
        }
        /// <summary>
        /// Keeps the first mapping for a key; a later call with the same key is silently ignored.
        /// </summary>
        public void AddRow(string theKey, DataRow theDataRow)
        {
            if (!Dictionary.Contains(theKey))
                Dictionary.Add(theKey, theDataRow);
        }

        /// <summary>
        /// Removes an entry from the symbol table.
        /// </summary>
        /// <param name="theKey">"Key for the row entry to removeAt."</param>
        /// <remarks>Note that this provides for the removeAt of entries in the symbol table by deleting the configuration / data table row and the entry in the InternalDictionay of the DictionaryBase.</remarks>
        public void Remove(string theKey)
        {
            // The key is removed from the index first and then the row is taken out of the table,
            // so both views stay consistent. Rows.Remove throws if the mapped row does not belong
            // to m_Symbols.
            if (Dictionary.Contains(theKey))
            {
                DataRow adrRowDelete = this[theKey];
                Dictionary.Remove(theKey);
                m_Symbols.Rows.Remove(adrRowDelete);
            }
        }


        /// <summary>
        /// Override ToString for Symbol Table
        /// </summary>
        /// <returns>string - Returns a string representation of the symbol table content that can be sent to the Windows Debug process.</returns>
        /// <remarks>Presents a formated image of the symboltable as clean ASCII for use by the output window of Developer Studio. This could be any other tracing utility but the format described here is best optimized for the built in tracing capabilities of Windows.<para/>The format renders the key (dictionary key) as the headings for each of the columns in the table and the row data as the data element for each table entry.</remarks>
        public override string ToString()
        {
            string aSTout = "";
            ICollection aKeys = this.Keys;
            DataRow adrRow;

            int iTableCols = m_Symbols.Columns.Count;
            // A table with no columns prints only the schema notice and the end marker.
            if (iTableCols <= 0)
            {
                aSTout += "Symbol Table Has NO Schema\r\n";
            }
            else
            {
                int iSpacer = 1;
                // The doubled braces escape to a literal format item, so String.Format(sFormat, 7)
                // produces "{0,-7}|", a left-aligned field of 7 characters followed by a bar.
                string sFormat = "{{0,-{0}}}|";
                int[] sNamew;
                int nMaxDepth;
                string sValFmt;
                string sVal = "";
                string sHeaderFmt;
                int iLoc;

                sNamew = new int[iTableCols];
                for (int c = 0; c < iTableCols; c++)
                {
                    sNamew[c] = 0;
                    // Each column is as wide as the widest of its name, its short type name and
                    // every cell value. For example, Name/String/"Alice" gives width 6 from
                    // "String", plus a 1-character spacer.
                    sNamew[c] = Math.Max(sNamew[c], m_Symbols.Columns[c].ColumnName.Length);
                    sVal = m_Symbols.Columns[c].DataType.ToString();
                    if ((iLoc = sVal.LastIndexOf(".")) >= 0)
                    {
                        sVal = sVal.Substring(iLoc + 1);
                        sNamew[c] = Math.Max(sNamew[c], sVal.Length);
                    }
                }



                // Widths are measured over all table rows, including rows that have no key,
                // although only keyed rows are printed.
                for (int i = 0; i < m_Symbols.Rows.Count; i++)
                {
                    adrRow = m_Symbols.Rows[i];
                    for (int j = 0; j < m_Symbols.Columns.Count; j++)
                    {
                        sVal = adrRow[j].ToString();
                        sNamew[j] = Math.Max(sNamew[j], sVal.Length);
                    }
                }

                nMaxDepth = 0;
                // The key column must fit the row labels NAME, TYPE and KEY as well as the longest
                // key, so it is at least 4 characters wide.
                nMaxDepth = Math.Max(nMaxDepth, "NAME".Length);
                nMaxDepth = Math.Max(nMaxDepth, "TYPE".Length);
                nMaxDepth = Math.Max(nMaxDepth, "KEY".Length);
                foreach (string sTmp in aKeys)
                {
                    nMaxDepth = Math.Max(nMaxDepth, sTmp.Length);
                }
                sHeaderFmt = String.Format(sFormat, nMaxDepth + iSpacer);
                // Header line

                // NAME
                aSTout += String.Format(sHeaderFmt, "NAME");
                for (int j = 0; j < iTableCols; j++)
                {
                    sValFmt = String.Format(sFormat, sNamew[j] + iSpacer);
                    aSTout += String.Format(sValFmt, m_Symbols.Columns[j].ColumnName);
                }
                aSTout += "\r\n";

                // TYPE
                aSTout += String.Format(sHeaderFmt, "TYPE");
                for (int j = 0; j < iTableCols; j++)
                {
                    sValFmt = String.Format(sFormat, sNamew[j] + iSpacer);
                    sVal = m_Symbols.Columns[j].DataType.ToString();
                    // The type is printed without its namespace, so System.Int32 becomes Int32,
                    // matching the width computed above.
                    if ((iLoc = sVal.LastIndexOf(".")) >= 0) sVal = sVal.Substring(iLoc + 1);
                    aSTout += String.Format(sValFmt, sVal);
                }
                aSTout += "\r\n";

                // KEY
                aSTout += "KEY";
                aSTout += "\r\n";


                if (Keys.Count <= 0)
                    aSTout += "Symbol Table is EMPTY\r\n";
                else
                    foreach (string sKey in aKeys)
                    {
                        aSTout += String.Format(sHeaderFmt, sKey);
                        adrRow = (DataRow)this[sKey];
                        for (int j = 0; j < iTableCols; j++)
                        {
                            sValFmt = String.Format(sFormat, sNamew[j] + iSpacer);
                            sVal = adrRow[j].ToString();
                            aSTout += String.Format(sValFmt, sVal);
                        }
                        aSTout += "\r\n";
                    }
            }

            aSTout += "***** END OF TABLE *****\r\n\r\n";
            return aSTout;
        }
    }
}
