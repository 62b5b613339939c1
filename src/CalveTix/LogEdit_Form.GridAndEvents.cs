/*
 * Shows the log's DataSet in a DataGrid built at run time, and can also lay out per-table labels,
 * bound text boxes and BindingNavigators at a given point, each layout method returning only the
 * height it used. The grid and the navigators are kept on the same row in both directions: a grid
 * cell change sets the matching navigator's BindingSource.Position, and a BindingSource position
 * change moves and highlights the grid row. That sync relies on the shared fields m_DataSet,
 * m_DataGrid, m_BindingNavigatorList and BN_QSO, with T_Display as the shared text output. The
 * rest loads the country-code XML list, saves and restores form geometry under the current TW_SIZE
 * index, sets visible options from the configured radio service, drains queued QSO documents on a
 * timer, and forwards control and menu events to apply and start routines.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Threading;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using System.ComponentModel;
using System.Data.OleDb;
using DRADAVAN;

namespace CalveTix
{
    // ========================================================================
    public partial class LogEdit_Form : BasicApp
    // ========================================================================
    {
        #region Binding Navigation Source

        /// <summary>
        /// Builds a fresh DataGrid over m_DataSet, using T_Display's size and anchor, and points it
        /// at the first table of theDataSet by name. The grid must already be in this.Controls
        /// before the BindingContext lookup below, because that context comes from the form.
        /// Returns (0, 0), so a caller stacking controls does not move down for the grid.
        /// </summary>
        private Size ShowDataGrid(ref string theResult, ref DataSet theDataSet, Point theLocation)
        {
            m_DataGrid = new DataGrid();
            // The source is the field m_DataSet, while the table name comes from theDataSet; the
            // two line up only when the caller passes m_DataSet.
            m_DataGrid.DataSource = m_DataSet;
            m_DataGrid.Location = theLocation;
            m_DataGrid.Size = T_Display.Size;
            m_DataGrid.Anchor = T_Display.Anchor;
            m_DataGrid.AllowSorting = true;
            m_DataGrid.AllowNavigation = true;
            m_DataGrid.CaptionText = "Log File";
            // Parenting the grid here gives it the form's BindingContext, which the
            // CurrencyManager lookup for the DataMember depends on.
            this.Controls.AddRange(new System.Windows.Forms.Control[] { m_DataGrid });

            // Set The DataMember To The FIRST Table In The DataSet
            // This Causes The DataGrid To Display The First Table In The DataSet
            // DataMembers ARE Case Sensitive
            if (theDataSet.Tables.Count > 0) m_DataGrid.DataMember = theDataSet.Tables[0].TableName;
            // QSOs are added by New QSO, which gives the key; the grid makes no keyless rows of its own.
            ((DataView)((CurrencyManager)m_DataGrid.BindingContext[m_DataGrid.DataSource, m_DataGrid.DataMember]).List).AllowNew = false;

            // The width grows by 100 on every call, and the height is reset to the grid's bottom
            // edge plus 100. Example: a grid at Y=150 that is 400 high gives a form 650 high.
            this.Size = new Size(this.Size.Width + 100, m_DataGrid.Location.Y + m_DataGrid.Bounds.Height + 100);

            // A double-click shows the grid position in a message box. The cell-change handler
            // drives the navigator sync through Handle_DataGrid_CellChanged and
            // DataGrid_SetBindingNavigatorPosition.
            m_DataGrid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(DataGrid_DoubleClick_EventHandler);
            m_DataGrid.CurrentCellChanged += new EventHandler(DataGrid_CellChanged_EventHandler);

            // Indicate There Is No Additional Height
            Size result = new Size(0, 0);
            return result;
        }

        /// <summary>
        /// Adds an auto-sized bold label showing the table name at theLocation. It returns only the
        /// label's height, so a caller can step its next row down by that amount.
        /// </summary>
        private Size ShowTableName(ref string theResult, ref DataTable theDataTable, Point theLocation)
        {
            Size result;
            Label aLabel = new Label();
            this.Controls.Add(aLabel);
            aLabel.Location = theLocation;
            aLabel.AutoSize = true;
            aLabel.Text = theDataTable.TableName;
            aLabel.Font = new Font("Arial", 9.0F, FontStyle.Bold);
            // Update repaints the label so its auto-sized Height is settled before it is read
            // below.
            aLabel.Update();

            result = new Size(0, aLabel.Height);  // Height Was Added, No Width Added
            return result;
        }

        /// <summary>
        /// Adds one bold label per column, 110 pixels apart, so the labels line up above the text
        /// boxes from ShowTableColumnValues, which use the same spacing.
        /// </summary>
        private Size ShowTableColumnNames(ref string theResult, ref DataTable theDataTable, Point theLocation)
        {
            Size result = new Size(0, 0);
            Label aLabel;
            DataColumn aDC;

            for (int i = 0; i < theDataTable.Columns.Count; i++)
            {
                aDC = theDataTable.Columns[i];
                // The caption on the DataColumn itself is changed, so anything else that reads
                // Caption also sees the short form. Example: "COL_CALL" becomes "CALL". The first
                // four characters are removed, so the prefix must lead the name.
                if (aDC.ColumnName.Contains("COL_"))  // No COL_ Prefixes
                    aDC.Caption = aDC.ColumnName.Substring("COL_".Length);
                aLabel = new Label();
                aLabel.AutoSize = true;
                aLabel.Text = aDC.Caption;
                aLabel.Font = new Font("Arial", 8.0F, FontStyle.Bold);
                // A new Label starts at (0, 0), so adding the offset places column i at X + 110*i.
                // Example: X=10, i=2 gives 230.
                aLabel.Location += new Size(theLocation.X + (i * 110), theLocation.Y);
                this.Controls.Add(aLabel);
                aLabel.Update();
                // Every label has the same height, so the last one assigned stands for all of
                // them. With zero columns the result stays (0, 0).
                result = new Size(0, aLabel.Height);  // Height Is The Same, No Width Added
            }

            return result;  // Always Returns Column Names Height
        }

        /// <summary>
        /// Adds one text box per column at the same 110-pixel spacing as the names. Each box is
        /// bound to theBindingSource, so moving that source's Position changes the row shown in all
        /// of them together.
        /// </summary>
        private Size ShowTableColumnValues(ref string theResult, ref DataTable theDataTable, ref BindingSource theBindingSource, Point theLocation)
        {
            Size result = new Size(0, 0);
            TextBox aTextBox;
            Binding aBinding;
            string aColumnName;

            for (int i = 0; i < theDataTable.Columns.Count; i++)
            {
                aTextBox = new TextBox();
                aTextBox.Font = new Font("Arial", 8.0F, FontStyle.Regular);
                aTextBox.Location = new Point(theLocation.X + (i * 110), theLocation.Y);
                this.Controls.Add(aTextBox);

                // This is the formal binding to the datatable
                // Works in connection with a binding source
                aColumnName = theDataTable.Columns[i].ColumnName;
                // Text is bound to the column of that name in the BindingSource's list, and the
                // true argument turns on formatting, so non-string values such as numbers and
                // dates convert both ways.
                aBinding = new Binding("Text", theBindingSource, aColumnName, true);
                aTextBox.DataBindings.Add(aBinding);
                aTextBox.Update();
                result = new Size(0, aTextBox.Height);  // Height Is The Same, No Width Added
            }

            return result;
        }

        /// <summary>
        /// Adds a BindingNavigator with the standard move, add and delete items, driving
        /// theBindingSource, and records it in m_BindingNavigatorList.
        /// </summary>
        private Size CreateTableNavigator(ref string theResult, ref BindingSource theBindingSource, Point theLocation)
        {
            Size result;

            BindingNavigator aBindingNavigator = new BindingNavigator(true);  // True:  Add The Standard Set Of Controls
            // A ToolStrip docks at the top by default; DockStyle.None makes the explicit Location
            // below take effect.
            aBindingNavigator.Dock = DockStyle.None;
            aBindingNavigator.Location = theLocation;
            aBindingNavigator.BindingSource = theBindingSource;
            this.Controls.Add(aBindingNavigator);
            // DataGrid_SetBindingNavigatorPosition indexes this list by the table's index in
            // m_DataSet.Tables, so navigators must be created in table order, one for each table.
            m_BindingNavigatorList.Add(aBindingNavigator);
            aBindingNavigator.Update();
            // A double-click writes the navigator's source properties to T_Display.
            aBindingNavigator.MouseDoubleClick += new MouseEventHandler(BindingNavigator_DoubleClickEventHandler);

            result = new Size(0, aBindingNavigator.Height);
            return result;
        }

        /// <summary>
        /// Builds a multi-line description of the grid's current cell. It replaces theResult when
        /// the grid has a source and appends a "not yet populated" line when it does not. The
        /// source must be a DataSet, or the cast below throws. The table is looked up by DataMember
        /// in m_DataSet, and the cell's row number is used directly as an index into its Rows.
        /// </summary>
        private void DataGrid_ShowPosition(ref string theResult, ref DataGrid theDataGrid)
        {
            if (theDataGrid.DataSource != null)
            {
                string dataGridName = theDataGrid.Name;

                // When A DataSet Is Displayed, We Need The DataTable To Access The Displayed DataColumns
                System.Type type = theDataGrid.DataSource.GetType();
                // Holds the source's type name, such as "DataSet", and is printed as the
                // DataSource Type.
                string dataMemberName = type.Name;
                DataSet aDataSet = (DataSet)theDataGrid.DataSource;
                string dataSetName = aDataSet.DataSetName;

                DataTable aDataTable;
                DataRow aDataRow;
                string cellData;

                // DataMember Indicates What Is Displayed In The DataGrid.  Use The String To Display The Current DataTable In The DataSet
                string dataMember = theDataGrid.DataMember;
                int idx = aDataSet.Tables.IndexOf(dataMember);
                // Use the DataMember To Get The Corresponding DataTable Of The DataSet
                aDataTable = m_DataSet.Tables[dataMember];

                // Show Where The DataGrid Is Positioned
                int rowNumber, columnNumber;
                DataGridCell theDataGridCell;

                theDataGridCell = theDataGrid.CurrentCell;
                rowNumber = theDataGridCell.RowNumber;
                columnNumber = theDataGridCell.ColumnNumber;
                // The row index must be below Rows.Count. Handle_DataGrid_CellChanged checks this
                // before calling.
                aDataRow = aDataTable.Rows[rowNumber];
                // Reading a field of a Deleted row throws DeletedRowInaccessibleException, so a
                // marker string is shown in its place.
                if (aDataRow.RowState == System.Data.DataRowState.Deleted)
                    cellData = "?DELETED?";
                else
                    cellData = aDataRow[columnNumber].ToString();
                // Plain assignment starts the text over, dropping anything the caller had in
                // theResult.
                theResult = "DATAGRID POSITION:" + "\r\n";
                theResult = theResult + string.Format("DataGrid Name={0}\r\n", dataGridName);
                theResult = theResult + string.Format("DataSource Type={0}\r\n", dataMemberName);
                theResult = theResult + string.Format("DataSet Name={0}\r\n", dataSetName);
                theResult = theResult + string.Format("DataTable Name={0}\r\n", dataMember);
                theResult = theResult + string.Format("Current Row={0}\r\n", rowNumber);
                theResult = theResult + string.Format("Current Column={0}\r\n", columnNumber);
                theResult = theResult + string.Format("Cell Data={0}\r\n", cellData);
            }
            else
            {
                theResult = theResult + string.Format("DataGrid Not Yet Populated\r\n");
            }
        }

        /// <summary>
        /// Runs on a grid cell change. It checks that the current row is a real table row before
        /// describing the position and moving the navigator, because both of those steps index Rows
        /// with it.
        /// </summary>
        private void Handle_DataGrid_CellChanged(Object sender, EventArgs e)
        {
            // Any cell move is taken as the end of a record addition, so the m_RecordAdded flag is
            // cleared here.
            if (m_RecordAdded) m_RecordAdded = false;  // Signal That The Addition Of A Record Is Complete
            DataGrid aDataGrid = (DataGrid)sender;

            string result;
            int idx, rowIdx, colIdx;
            DataTable aDataTable;

            // Use the DataMember To Get The Corresponding DataTable Of The DataSet
            string activeTableName = aDataGrid.DataMember;
            idx = m_DataSet.Tables.IndexOf(activeTableName);
            aDataTable = m_DataSet.Tables[activeTableName];

            // Get The CurrentCell And Work From There
            rowIdx = aDataGrid.CurrentCell.RowNumber;
            colIdx = aDataGrid.CurrentCell.ColumnNumber;

            result = "";
            result += "DataGrid Cell Changed" + "\r\n";

            // Example: with 5 rows, row number 5 is out of range and only the message is shown; no
            // navigator is moved.
            if (rowIdx >= aDataTable.Rows.Count)
            {
                result += "Row Number OUT OF RANGE Above Row Count" + "\r\n";
            }
            else if (rowIdx < 0)
            {
                result += "Row Number OUT OF RANGE Below ZERO" + "\r\n";
            }
            else
            {
                DataGrid_ShowPosition(ref result, ref aDataGrid);
                // Only a starting value; DataGrid_SetBindingNavigatorPosition replaces it through
                // ref with the navigator it actually uses.
                BindingNavigator aBindingNavigator = BN_QSO;
                // Setting the navigator's Position can raise PositionChanged, whose handler writes
                // its own text to T_Display.
                DataGrid_SetBindingNavigatorPosition(ref m_DataSet, ref aBindingNavigator, ref aDataGrid);
            }

            // This write comes after the sync, so the cell description, not the navigator
            // handler's text, is what remains shown.
            T_Display.Text = result;
        }

        /// <summary>
        /// Chooses the navigator that belongs to the grid's current table and sets its source
        /// Position to the grid's row. When m_BindingNavigatorList is empty it falls back to
        /// BN_QSO. The row must already be checked as in range, because Rows[rowIdx] throws
        /// otherwise.
        /// </summary>
        private void DataGrid_SetBindingNavigatorPosition(ref DataSet theDataSet, ref BindingNavigator theBindingNavigator,
                                                                ref DataGrid theDataGrid)
        {
            int idx, rowIdx, colIdx;
            DataTable aDataTable;
            DataRow aDataRow;

            // Use the DataMember To Get The Corresponding DataTable Of The DataSet
            string activeTableName = theDataGrid.DataMember;
            // The index comes from m_DataSet while the table comes from theDataSet; the one caller
            // passes m_DataSet, so they match. A missing name gives -1, which fails the list
            // lookup whenever navigators exist.
            idx = m_DataSet.Tables.IndexOf(activeTableName);
            aDataTable = theDataSet.Tables[activeTableName];

            // Get The CurrentCell And Work From There
            rowIdx = theDataGrid.CurrentCell.RowNumber;
            colIdx = theDataGrid.CurrentCell.ColumnNumber;
            aDataRow = aDataTable.Rows[rowIdx];

            // If Navigators Are Created, Use Them.  Otherwise, Use The Early Version
            if (m_BindingNavigatorList.Count > 0)
                theBindingNavigator = (BindingNavigator)m_BindingNavigatorList[idx];
            else theBindingNavigator = BN_QSO;  // So Early Code Will Work As It Used To
            // The Position change raises that source's PositionChanged. If it is wired to
            // BindingSource_PositionChanged_EventHandler, the grid selection is moved back to the
            // same row.
            theBindingNavigator.BindingSource.Position = rowIdx;
            theBindingNavigator.Update();

            // The first table also drives BN_QSO, so that navigator follows table 0 even when
            // navigators were created per table.
            if (idx == 0)
            {
                BN_QSO.BindingSource.Position = rowIdx;  // For Upgrade Reproduction
                BN_QSO.Update();
            }
        }

        /// <summary>
        /// Writes the source position to T_Display, replacing its text. An empty BindingSource
        /// reports -1.
        /// </summary>
        private void BindingSource_PositionChanged_ShowPosition(ref BindingSource theBindingSource)
        {
            int rowNumber;

            rowNumber = theBindingSource.Position;
            T_Display.Text = string.Format("Navigator Position={0}\r\n", rowNumber);
        }

        /// <summary>
        /// Moves m_DataGrid's current cell and highlight to the BindingSource's position. The grid
        /// is rebound first when it has no visible rows, or is left on a row past the list's end,
        /// while the list still has rows.
        /// </summary>
        private void BindingSource_PositionChanged_UpdateDataGridPosition(ref BindingSource theBindingSource,
                                                                                    ref DataGrid theDataGrid)
        {
            // The grid is then moved to the position read before any rebinding, not to the first
            // row that rebinding would give.
            int previousRow, currentRow;

            // Read first: a grid bound anew below puts the navigator on its first row.
            currentRow = theBindingSource.Position;
            // Mono's DataGrid, told of the first row of an empty list before it has a line for it, or
            // left on a line that a delete took away, throws in its CurrentCell setter and then ignores
            // that setter for good; bound anew (again without a new-row line) it has its lines from the start.
            if ((m_DataGrid.VisibleRowCount == 0 || m_DataGrid.CurrentCell.RowNumber >= theBindingSource.Count) && theBindingSource.Count > 0)
            {
                // A new BindingContext hands out a new CurrencyManager and list, so AllowNew is
                // turned off again on it, as in ShowDataGrid. Example: 3 rows and a current row of
                // 3 after a delete leads to rebinding.
                m_DataGrid.BindingContext = new BindingContext();
                ((DataView)((CurrencyManager)m_DataGrid.BindingContext[m_DataGrid.DataSource, m_DataGrid.DataMember]).List).AllowNew = false;
            }

            // Un-Highlight The Existing Selection
            previousRow = m_DataGrid.CurrentCell.RowNumber;
            // The old row is unselected first; otherwise Select would leave two rows highlighted.
            // A row just undone or deleted is gone, and with no row left there is nothing to select.
            if (previousRow < theBindingSource.Count) m_DataGrid.UnSelect(previousRow);

            // An empty source has Position -1. The old highlight has already been cleared, and the
            // grid is left with no row selected.
            if (currentRow < 0) return;
            // Only the row number of this cell is used to move the grid; Select below highlights
            // that whole row.
            m_DataGrid.CurrentCell = new DataGridCell(currentRow, -1);
            m_DataGrid.Select(currentRow);
        }

        /// <summary>
        /// Appends the navigator's source position to theResult. A navigator with no BindingSource
        /// leaves theResult as it was.
        /// </summary>
        private void BindingNavigator_ShowPosition(ref string theResult, ref BindingNavigator theBindingNavigator)
        {
            // Get The Position From The BindingSource, Not The DataGrid
            BindingSource aBindingSource = theBindingNavigator.BindingSource;
            if (aBindingSource == null)
                return;

            int rowNumber = aBindingSource.Position;
            theResult = theResult + string.Format("BindingNavigator Position={0}\r\n", rowNumber);
        }

        /// <summary>
        /// Overwrites theResult with the source's description, row count, position and DataMember,
        /// and shows it in T_Display. Unlike BindingNavigator_ShowPosition there is no null check,
        /// so the navigator must have a BindingSource.
        /// </summary>
        private void ShowBinding_NavigatorProperties(ref string theResult, ref BindingNavigator theBindingNavigator)
        {
            string dataMember;
            string dataSource;
            int rowCount, rowNumber;

            dataSource = theBindingNavigator.BindingSource.DataSource.ToString();
            rowCount = theBindingNavigator.BindingSource.Count;
            rowNumber = theBindingNavigator.BindingSource.Position;
            dataMember = theBindingNavigator.BindingSource.DataMember;
            theResult = "BindingNavigator" + "\r\n";
            theResult = theResult + string.Format("Selected Table={0}\r\n", dataSource);
            theResult = theResult + string.Format("Row Count={0}\r\n", rowCount);
            theResult = theResult + string.Format("Selected Row={0}\r\n", rowNumber);
            theResult = theResult + string.Format("Selected DataMember={0}\r\n", dataMember);
            T_Display.Text = theResult;
        }
        #endregion Binding Navigation Source

        #region Generate ARRL DXCC Tables

        /***************************************************************************/
        private void Load_ARRL_DXCC_List(ref string theStatus, ref string theError)
        /***************************************************************************/
        {
            // The old document is replaced before any check, so after a configuration or file
            // failure m_ARRL_DXCC_List holds an empty XmlDocument, not the earlier list. theStatus
            // and theError are written only on failure, and a success leaves them untouched.
            m_ARRL_DXCC_List = new XmlDocument();

            string section = "URL";
            string parameter = "ARRL.DXCC_CountryCodeList.XML";
            string xmlFilespec = DRADAVAN.Globals.ConfigFile.GetParameter(section, parameter);
            // An empty configured value counts as not configured.
            if (xmlFilespec.Length <= 0)
            {
                theStatus = string.Format("Section {0}, Parameter {1} NOT Configured", section, parameter);
                theError = "Failure";
                return;
            }
            // Add Global Configuration File Path
            xmlFilespec = DRADAVAN.Globals.ConfigFileDirectory + xmlFilespec;
            if (!File.Exists(xmlFilespec))
            {
                theStatus = string.Format("File {0} DOES NOT EXIST", xmlFilespec);
                theError = "Failure";
                return;
            }
            // At This Point We Have Arrived At A Valid DownloadFilespec From The Configuration File
            m_ARRL_DXCC_List.Load(xmlFilespec);
        }

        #endregion Generate ARRL DXCC Tables

        #region Miscellaneous Helper Functions

        /***********************************************************************/
        private void UpdateLogEntry_From_DXCC_Database(DXCC_DatabaseInfo theDXCC_DatabaseInfo)
        /***********************************************************************/
        {
            // Copies each non-empty field of the database record into its log control, so a
            // partial record fills only the fields it has and keeps the rest as entered. The
            // country prefix goes to COL_USER_DEFINED_6. A null record changes nothing.
            if (theDXCC_DatabaseInfo == null)
                return;

            if (theDXCC_DatabaseInfo.m_CountryCode.Length > 0)
                COL_DXCC.Text = theDXCC_DatabaseInfo.m_CountryCode;
            if (theDXCC_DatabaseInfo.m_CountryPrefix.Length > 0)
                COL_USER_DEFINED_6.Text = theDXCC_DatabaseInfo.m_CountryPrefix;
            if (theDXCC_DatabaseInfo.m_DXCCname.Length > 0)
                COL_COUNTRY.Text = theDXCC_DatabaseInfo.m_DXCCname;
            if (theDXCC_DatabaseInfo.m_Continent.Length > 0)
                COL_CONT.Text = theDXCC_DatabaseInfo.m_Continent;
            if (theDXCC_DatabaseInfo.m_CQZone.Length > 0)
                COL_CQZ.Text = theDXCC_DatabaseInfo.m_CQZone;
            if (theDXCC_DatabaseInfo.m_ITUZone.Length > 0)
                COL_ITUZ.Text = theDXCC_DatabaseInfo.m_ITUZone;
            if (theDXCC_DatabaseInfo.m_IOTA.Length > 0)
                COL_IOTA.Text = theDXCC_DatabaseInfo.m_IOTA;
            if (theDXCC_DatabaseInfo.m_Latitude.Length > 0)
                COL_LAT.Text = theDXCC_DatabaseInfo.m_Latitude;
            if (theDXCC_DatabaseInfo.m_Longitude.Length > 0)
                COL_LON.Text = theDXCC_DatabaseInfo.m_Longitude;

            return;
        }

        // -------------------------------------------------------------------
        void SetControlText_ThreadSafe(Control theControl, string theString)
        // -------------------------------------------------------------------
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (theControl.InvokeRequired)
            {
                // Calls this same method again on the form's UI thread. There InvokeRequired is
                // false, so the second pass sets Text directly. Invoke blocks the calling thread
                // until that is done.
                Delegate_SetControlText_ThreadSafe d = new Delegate_SetControlText_ThreadSafe(SetControlText_ThreadSafe);
                this.Invoke(d, new object[] { theControl, theString });
            }
            else
            {
                theControl.Text = theString;
            }
        }
        #endregion Miscellaneous Helper Functions

        #region Override Menu Event Handlers

        // ----------------------------------------------------------
        public override void MainMenu_File_SaveAs()
        // -----------------------------------------------------------
        {
            // The override only reports that it was called; nothing is saved.
            MessageBox.Show(string.Format("MainMenu_File_SaveAs() - Override"));

            return;
        }

        // --------------------------------------------------------------
        public override void MainMenu_File_New()
        // ---------------------------------------------------------------
        {
            // New on the File menu creates a new log database through CreateNewDB.
            CreateNewDB();
        }
        #endregion Override Menu Event Handlers


        #region Form Load/Save Management

        /*******************************************************************/
        private void LogEdit_Form_Load(object sender, EventArgs e)
        /*******************************************************************/
        {
            // Declare Status Variables
            string theStatus, theError;
            // Both strings start empty, so in design mode DisplayStatusError shows nothing.
            // Outside design mode they carry any failure from loading the country list.
            theStatus = "";
            theError = "";
            if (!this.DesignMode)
            {
                // The order matters: configuration sets TW_SIZE and the form geometry before the
                // display is built, and the country list loads last. SelectRadioService runs in
                // both modes.
                LogEdit_Form_Load_Config();
                InitializeDisplay();
                DisplayFormStatus();
                Load_ARRL_DXCC_List(ref theStatus, ref theError);
            }
            SelectRadioService();
            DisplayStatusError(theStatus, theError);
        }

        /*******************************************************************/
        private void LogEdit_Form_Load_Config()
        /*******************************************************************/
        {
            // Control settings come first because the location and size keys are built from
            // TW_SIZE.Value.
            LoadConfig_FormControlSettings();
            // Last To Force Processing After Controls Settings
            LoadConfig_FormLocationAndSize();
        }

        /*******************************************************************/
        private void LoadConfig_FormControlSettings()
        /*******************************************************************/
        {
            // Set The Minimum And Maximum BEFORE VALUE To Avoid A Range Exception
            TW_SIZE.Minimum = 0;
            // Setting Value outside Minimum..Maximum throws ArgumentOutOfRangeException, which is
            // why the stored maximum is applied before the stored value.
            TW_SIZE.Maximum = DRADAVAN.Conv.StringToInt32(DRADAVAN.Globals.ConfigFile.GetParameter(C_DisplaySection, C_Sizes), 6);
            TW_SIZE.Value = DRADAVAN.Conv.StringToInt32(DRADAVAN.Globals.ConfigFile.GetParameter(C_DisplaySection, C_CurrentSize), 6);
        }

        /*******************************************************************/
        private void LoadConfig_FormLocationAndSize()
        /*******************************************************************/
        {
            // **** Changing The Form Size Too Early In The Initialization Process **** 
            //      Causes Access In Progress Not To Display Properly
            
            LoadConfig_FormLocation();// First

            LoadConfig_FormSize();  // Second To Avoid Size Confusion
        }

        /*******************************************************************/
        private void LoadConfig_FormLocation()
        /*******************************************************************/
        {
            // Reads the form position saved for the current size index. Example: TW_SIZE at 3
            // reads "Form.Location.X.3" and "Form.Location.Y.3".
            Point theLocation = new Point(0, 0);

            // Use Thumbwheel Value To Determine Which Location Parameters To Retrieve
            string locX = "Form.Location.X." + TW_SIZE.Value.ToString();
            string locY = "Form.Location.Y." + TW_SIZE.Value.ToString();

            theLocation.X = DRADAVAN.Conv.StringToInt32(DRADAVAN.Globals.ConfigFile.GetParameter(C_DisplaySection, locX), 10);
            theLocation.Y = DRADAVAN.Conv.StringToInt32(DRADAVAN.Globals.ConfigFile.GetParameter(C_DisplaySection, locY), 10);

            // Make Sure Form Is Positioned On Screen
            if (theLocation.X < 1) theLocation.X = 10;
            // Any coordinate below 1, such as a stored -8 or a missing value, is replaced with 10,
            // so the form's corner is not placed off the left or top edge.
            if (theLocation.Y < 1) theLocation.Y = 10;

            // Make The Assignment
            this.Location = theLocation;
        }

        /*******************************************************************/
        private void LoadConfig_FormSize()
        /*******************************************************************/
        {
            // Reads the width and height saved for the current size index, such as "Form.Width.3",
            // and falls back to C_Default_FormWidth and C_Default_FormHeight.
            Size theFormSize = new Size(0, 0);
            theFormSize.Width = this.Width;

            // Use Thumbwheel Value To Determine Which Size Parameters To Retrieve
            string widthName = "Form.Width." + TW_SIZE.Value.ToString();
            string heightName = "Form.Height." + TW_SIZE.Value.ToString();

            theFormSize.Width = DRADAVAN.Conv.StringToInt32(DRADAVAN.Globals.ConfigFile.GetParameter(C_DisplaySection, widthName), C_Default_FormWidth);
            theFormSize.Height = DRADAVAN.Conv.StringToInt32(DRADAVAN.Globals.ConfigFile.GetParameter(C_DisplaySection, heightName), C_Default_FormHeight);

            this.Size = theFormSize;
        }

        /*******************************************************************/
        private void LogEdit_Form_Save_Config()
        /*******************************************************************/
        {
            // Saves the size index, then the form geometry under that index, so the next load
            // finds it under the same key suffix.
            SaveConfig_FormControlSettings();
            SaveConfig_FormLocation();
            SaveConfig_FormLocationAndSize();
        }

        /*******************************************************************/
        private void SaveConfig_FormControlSettings()
        /*******************************************************************/
        {
            // Volatile Settings
            string sValue;
            // Only the current index is saved; the maximum read at load time is left as
            // configured.
            sValue = TW_SIZE.Value.ToString();
            DRADAVAN.Globals.ConfigFile.SetParameter(C_DisplaySection, C_CurrentSize, sValue,
                            "Current ThumbWheel Size Index", 41);
        }

        /*******************************************************************/
        private void SaveConfig_FormLocationAndSize()
        /*******************************************************************/
        {
            // The result strings are never filled here, so DisplayStatusError receives empty text
            // after the save.
            string action;
            string longResult, shortResult, error;
            longResult = "";
            shortResult = "";
            error = "";

            action = "Save Form Location and Size";
            DisplayFunction(action);

            // Save Form Size And Location
            SaveConfig_FormSize();
            SaveConfig_FormLocation();

            DisplayStatusError(longResult, error);
        }

        /* ********************************************************************/
        private void SaveConfig_FormLocation()
        /* ********************************************************************/
        {
            // Use Thumbwheel Values To Determine Which Parameters To Store
            string locX = "Form.Location.X." + TW_SIZE.Value.ToString();
            // A coordinate is written only when it is above 0, matching the load step that treats
            // values below 1 as unset. A form moved to 0 or a negative position keeps its
            // previously stored value.
            string locY = "Form.Location.Y." + TW_SIZE.Value.ToString();

            // Form Location
            if (this.Location.X > 0)
                DRADAVAN.Globals.ConfigFile.SetParameter(C_DisplaySection, locX, this.Location.X.ToString(),
                            string.Format("Form X Location Size {0}", TW_SIZE.Value), 41);
            if (this.Location.Y > 0)
                DRADAVAN.Globals.ConfigFile.SetParameter(C_DisplaySection, locY, this.Location.Y.ToString(),
                            string.Format("Form Y Location Size {0}", TW_SIZE.Value), 41);

        }

        /*******************************************************************/
        private void SaveConfig_FormSize()
        /*******************************************************************/
        {
            // Use Thumbwheel Value To Determine Which Parameters To Store
            string s = TW_SIZE.Value.ToString();
            // The keys carry the index, so each size setting keeps its own width and height.
            // Example: index 2 writes "Form.Width.2" and "Form.Height.2".
            string widthName = "Form.Width." + s;
            string heightName = "Form.Height." + s;

            DRADAVAN.Globals.ConfigFile.SetParameter(C_DisplaySection, widthName, this.Width.ToString(),
                        "Form Width:  Size #" + s, 41);
            DRADAVAN.Globals.ConfigFile.SetParameter(C_DisplaySection, heightName, this.Height.ToString(),
                        "Form Height: Size #" + s, 41);
        }
        #endregion Form Load/Save Management

        #region Display Transceiver Frequency Management

        /***********************************************************************/
        private void SelectRadioService()
        /***********************************************************************/
        {
            // The switch compares strings exactly and case-sensitively. "mars", an empty value or
            // any unknown value falls to the HAM layout. Each case sets the label and the checked
            // and visible state of the same four options.
            switch (DRADAVAN.Globals.ConfigFile.GetParameter("BehaviorModes", "RadioService"))
            {
                //  "HAM":      Buttons Don't Make Sense
                //  "MARS":     Remove Simulator & Input Mode Buttons
                //  "NORVIVIA":   Leave  Everything, Check Multithreading
                //  "PRIRENIA":     Leave  Everything, Check Multithreading
                //  Default:    HAM Configuration
                case "MARS":
                    // MARS clears and hides the multithreading and simulator options and shows the
                    // MARS mode button.
                    L_RadioService.Text = "MARS radio service";
                    CK_Multithreading.Checked = false;
                    CK_Multithreading.Visible = false;
                    CK_N1MM_Simulator.Checked = false;
                    CK_N1MM_Simulator.Visible = false;
                    B_Options_SIM.Visible = false;
                    B_MARS_Mode.Visible = true;
                    break;

                case "NORVIVIA":
                    L_RadioService.Text = "NORVIVIA custom build";
                    // The two custom builds turn multithreading on and show it, and show the
                    // simulator option unchecked along with its options button.
                    CK_Multithreading.Checked = true;
                    CK_Multithreading.Visible = true;
                    CK_N1MM_Simulator.Checked = false;
                    CK_N1MM_Simulator.Visible = true;
                    B_Options_SIM.Visible = true;
                    B_MARS_Mode.Visible = true;
                    break;

                case "PRIRENIA":
                    L_RadioService.Text = "PRIRENIA custom build";
                    CK_Multithreading.Checked = true;
                    CK_Multithreading.Visible = true;
                    CK_N1MM_Simulator.Checked = false;
                    CK_N1MM_Simulator.Visible = true;
                    B_Options_SIM.Visible = true;
                    B_MARS_Mode.Visible = true;
                    break;

                case "HAM":
                default:
                    // The default hides every optional control, and MARS mode is among them.
                    L_RadioService.Text = "HAM radio service";
                    CK_Multithreading.Checked = false;
                    CK_Multithreading.Visible = false;
                    CK_N1MM_Simulator.Checked = false;
                    CK_N1MM_Simulator.Visible = false;
                    B_Options_SIM.Visible = false;
                    B_MARS_Mode.Visible = false;
                    break;
            }
        }
        #endregion Display Transceiver Frequency Management

        #region Read Display and Manage Transceiver Settings

        /***********************************************************************/
        private void TMR_DisplayPolling_Tick(object sender, EventArgs e)
        /***********************************************************************/
        {
            // Each tick reads the rig and shows it first, then writes every queued QSO document to
            // the log, so the queue is empty when the tick ends.
            CaptureRigStatus();
            DisplayTransceiverInfo();

            // While There Are Queued N1MM Entries, Write Them To The Log
            while (m_N1MM_QSO_Queue.Count > 0)
            {
                XmlDocument param;
                // Items come out of the queue as object and are cast, so only XmlDocument entries
                // can be queued.
                param = (XmlDocument)m_N1MM_QSO_Queue.Dequeue();
                Log_QSO(ref param);
            }
        }

        /***********************************************************************/
        private void TMR_FLDIGI_Polling_Tick(object sender, EventArgs e)
        /***********************************************************************/
        {
            // The timer is stopped before the worker starts, so a slow poll cannot overlap the
            // next tick. The worker does its job on a pool thread, and its completion handler runs
            // back on the form's thread.
            TMR_FLDIGI_Polling.Enabled = false;  // Resume_Polling() Will Restart It
            BackgroundWorker t_FLDIGI_Polling;
            t_FLDIGI_Polling = new BackgroundWorker();
            t_FLDIGI_Polling.DoWork += new DoWorkEventHandler(Handle_TMR_FLDIGI_Polling_Multithread);
            t_FLDIGI_Polling.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Finish_TMR_FLDIGI_Polling_Multithread);
            t_FLDIGI_Polling.RunWorkerAsync();
        }
        #endregion Read Display and Manage Transceiver Settings

        #region Delegate Event Processing

        /***********************************************************************/
        private void MARS_TAB_LoggingOptionsChanged(object sender, MouseEventArgs e)
        /***********************************************************************/
        {
            // A mouse action and focus entry on the MARS tab both reapply the MARS QSO options.
            Apply_MARS_QSO_Options();
        }

        /***********************************************************************/
        private void MARS_TAB_LoggingOptionsEntered(object sender, EventArgs e)
        /***********************************************************************/
        {
            Apply_MARS_QSO_Options();
        }


        /***********************************************************************/
        private void COL_FREQ_MHZ_Leave(object sender, EventArgs e)
        /***********************************************************************/
        {
            // Leaving the field applies a typed transmit frequency in MHz; the double-click
            // handler runs the same step.
            Apply_COL_FREQ_MHZ_ApplyChanges();
        }

        /***********************************************************************/
        private void COL_FREQ_RX_MHZ_Leave(object sender, EventArgs e)
        /***********************************************************************/
        {
            COL_FREQ_RX_MHZ_ApplyChanges();
        }

        /***********************************************************************/
        private void COL_BAND_Leave(object sender, EventArgs e)
        /***********************************************************************/
        {
            // Leaving the band field applies it; pressing Enter in the field or double-clicking it
            // does the same.
            COL_BAND_ApplyChanges();
        }

        /***********************************************************************/
        private void COL_BAND_RX_Leave(object sender, EventArgs e)
        /***********************************************************************/
        {
            COL_BAND_RX_ApplyChanges();
        }

        /***********************************************************************/
        private void T_XCVR_Setting_Leave(object sender, EventArgs e)
        /***********************************************************************/
        {
            // The QSY text is sent to the transceiver and then cleared on every leave, so the same
            // entry is not sent twice.
            DisplayFunction("Set Transceiver Frequency and/or Mode");
            Set_XCVR(T_QSY.Text);
            T_QSY.Clear();
            DisplayStatusError();
        }

        /***********************************************************************/
        private void COL_STATION_CALLSIGN_Leave(object sender, EventArgs e)
        /*******************************************************************/
        {
            // Pressing Enter in the field also calls UpdateCurrentCallsign, so Enter followed by
            // leaving runs it twice.
            UpdateCurrentCallsign();
        }
        /***********************************************************************/
        private void COL_COMMENT_TextChanged(object sender, EventArgs e)
        /***********************************************************************/
        {
            // Use Notes And Comments To Capture Station Specific Information
            DecodeNotesAndComments(COL_NOTES.Text + "," + COL_COMMENT.Text);
            // Notes and comment are decoded together, joined by a comma. In edit mode
            // ValidateChildren raises the Validated events, so handlers such as
            // COL_DURATION_Validated recompute their fields.
            if (m_EDIT_Mode) this.ValidateChildren();
        }
        /***********************************************************************/
        private void COL_NOTES_TextChanged(object sender, EventArgs e)
        /***********************************************************************/
        {
            // Use Notes And Comments To Capture Station Specific Information
            DecodeNotesAndComments(COL_NOTES.Text + "," + COL_COMMENT.Text);
            // Same decode as the comment handler, so a change in either field reparses both.
            if (m_EDIT_Mode) this.ValidateChildren();
        }

        /***********************************************************************/
        private void CB_NCS_CALLSIGNS_TextChanged(object sender, EventArgs e)
        /***********************************************************************/
        {
            // Each non-empty NCS callsign is added to COL_NAME_1 after ", ". Example: "AAA" then
            // "BBB" gives "AAA, BBB". An empty combo text clears the field.
            string NCS_Callsign = CB_NCS_CALLSIGNS.Text;

            if (NCS_Callsign.Length <= 0)
                COL_NAME_1.Text = "";
            else
            {
                if (!(COL_NAME_1.Text.Length > 0)) COL_NAME_1.Text = NCS_Callsign;
                else COL_NAME_1.Text += ", " + NCS_Callsign;
            }
        }

        /***********************************************************************/
        private void CB_NET_DESIGNATORS_TextChanged(object sender, EventArgs e)
        /***********************************************************************/
        {
            // The designator replaces COL_CALL_1 outright, with no appending.
            string NET_Designator = CB_NET_DESIGNATORS.Text;
            if (NET_Designator.Length <= 0)
                COL_CALL_1.Text = "";
            else
                COL_CALL_1.Text = NET_Designator;
        }

        /***********************************************************************/
        private void CB_OFF_AIR_ACTIVITIES_TextChanged(object sender, EventArgs e)
        /***********************************************************************/
        {
            // The activity becomes the call. The name, the transmit and receive frequency and
            // band, the mode and two user-defined fields are cleared, so the entry carries no
            // on-air details.
            string OfAirActivity = CB_OFF_AIR_ACTIVITIES.Text;
            if (OfAirActivity.Length <= 0)
            {
                COL_CALL_1.Text = "";
            }
            else
            {
                COL_CALL_1.Text = OfAirActivity;
            }
            COL_NAME_1.Text = "";  // Don't Need The NCS Name
            COL_FREQ.Text = "";
            COL_FREQ_MHZ.Text = "";
            COL_BAND.Text = "";
            COL_FREQ_RX.Text = "";
            COL_FREQ_RX_MHZ.Text = "";
            COL_BAND_RX.Text = "";
            COL_MODE.Text = "";
            COL_USER_DEFINED_0.Text = "";
            COL_USER_DEFINED_1.Text = "";
        }

        /***********************************************************************/
        private void TW_PollingRate_ValueChanged(object sender, System.EventArgs e)
        /***********************************************************************/
        {
            string Action = "";
            Action = "Change Transceiver Display Polling Rate";
            DisplayFunction("", Action);
            // Timer intervals are in milliseconds. Example: a wheel value of 500 polls the rig
            // twice a second.
            TMR_DisplayPolling.Interval = Convert.ToInt32(TW_PollingRate.Value);
            DisplayResult(null, null, null);
        }

        /**********************************************************************/
        private void BindingSource_PositionChanged_EventHandler(Object sender, EventArgs e)
        /**********************************************************************/
        {
            // The grid is moved before the position text is shown, so T_Display reflects the
            // settled position.
            BindingSource aBindingSource = (BindingSource)sender;
            BindingSource_PositionChanged_UpdateDataGridPosition(ref aBindingSource, ref m_DataGrid);
            BindingSource_PositionChanged_ShowPosition(ref aBindingSource);
        }

        /***********************************************************************/
        private void COL_FREQ_TextChanged(object sender, EventArgs e)
        /***********************************************************************/
        {
            // Runs on each text change, not only when the field is left.
            COL_FREQ_ApplyChanges();
        }

        /***********************************************************************/
        private void COL_FREQ_RX_TextChanged(object sender, EventArgs e)
        /***********************************************************************/
        {
            COL_FREQ_RX_ApplyChanges();
        }
        #endregion Delegate Event Processing

        #region Combo Box Event Processing

        /***********************************************************************/
        private void CB_SelectRig_SelectionChangeCommitted(object sender, EventArgs e)
        /***********************************************************************/
        {
            // The antenna is set up before the amplifier, both for the chosen rig and the band
            // currently in COL_BAND.
            DisplayFunction("Select Rig");
            string longResult;
            longResult = "";
            string theBand;
            ComboBox theComboBox = (ComboBox)sender;
            string currentRig = theComboBox.SelectedItem.ToString();
            theBand = COL_BAND.Text;
            SetupAntennaConfiguration(ref longResult, currentRig, theBand);
            SetupAmplifierConfiguration(ref longResult, currentRig, theBand);
            DisplayStatusError();
        }

        /***********************************************************************/
        private void CB_SelectStn_SelectionChangeCommitted(object sender, EventArgs e)
        /***********************************************************************/
        {
            DisplayFunction("Select Station");
            string longResult;
            longResult = "";
            ComboBox theComboBox = (ComboBox)sender;
            // SelectionChangeCommitted fires on a user choice, so SelectedItem is set when it is
            // read here.
            string changedStation = theComboBox.SelectedItem.ToString();
            SetupRigConfiguration(ref longResult, changedStation);
            DisplayStatusError();
        }

        #endregion Combo Box Event Processing

        #region Central Data Grid Control

        /***********************************************************************/
        private void COL_DURATION_Validated(object sender, EventArgs e)
        /***********************************************************************/
        {
            // Update Time Off Based On Duration And Time On
            if (COL_DURATION.Text.Length <= 0) return;
            // Computes the end time from the start time and a duration in hours. Example: start
            // 14:00:00 and 1.5 gives 90 minutes and an end of 15:30:00.
            try
            {
                double duration = Convert.ToDouble(COL_DURATION.Text);
                // The duration is in hours, as its tool tip says; this converts it to the minutes
                // slot of TimeSpan. Example: a duration of 2 gives 120 minutes.
                double durationInMinutes = duration * 60;
                // The cast truncates toward zero, so seconds are dropped. Example: 0.51 hours is
                // 30.6 minutes and becomes 30.
                int minutes = (int)durationInMinutes;
                System.TimeSpan timeToComplete = new System.TimeSpan(0, minutes, 0);
                // COL_TIME_ON is parsed with the current culture, while the result is written in
                // the fixed format below.
                System.DateTime completionTime = Convert.ToDateTime(COL_TIME_ON.Text);
                System.DateTime actualCompletion = completionTime + timeToComplete;
                COL_TIME_OFF.Text = actualCompletion.ToString("yyyy-MM-dd HH:mm:ss");
            }
            catch
            {
                // Any failure, whether in the duration or in COL_TIME_ON, clears the duration and
                // leaves COL_TIME_OFF unchanged.
                COL_DURATION.Text = "";
            }
        }
        #endregion Central Data Grid Control

        #region QSO Search/List Functions

        /***********************************************************************/
        private void CKLB_SearchLogList_MouseClick(object sender, MouseEventArgs e)
        /***********************************************************************/
        {
            // Bring This Object To The Front
            CKLB_SearchLogList.BringToFront();
        }

        /***********************************************************************/
        private void T_QueryDisplay_MouseClick(object sender, MouseEventArgs e)
        /***********************************************************************/
        {
            // Bring This Object To The Front
            T_QueryDisplay.BringToFront();
        }
        #endregion QSO Search/List Functions

        #region Temporary Experiments

        /***********************************************************************/
        private void COL_BAND_RX_DoubleClick(object sender, EventArgs e)
        /***********************************************************************/
        {
            DisplayFunction("Band RX, Apply Changes");
            COL_BAND_RX_ApplyChanges();
            DisplayStatusError();
        }


        /***********************************************************************/
        private void DataGrid_DoubleClick_EventHandler(object sender, MouseEventArgs e)
        /***********************************************************************/
        {
            // Shows the current grid cell in a message box, using the same text the cell-change
            // handler writes to T_Display.
            string message;
            DataGrid aDataGrid = (DataGrid)sender;

            message = "";
            DataGrid_ShowPosition(ref message, ref aDataGrid);
            MessageBox.Show(message);
        }

        /***********************************************************************/
        private void BindingNavigator_DoubleClickEventHandler(object sender, MouseEventArgs e)
        /***********************************************************************/
        {
            DisplayFunction("Display Navigator Properties");
            string message;
            BindingNavigator aBindingNavigator = (BindingNavigator)sender;

            message = "";
            // ShowBinding_NavigatorProperties writes its text to T_Display itself, so the local
            // message is not shown here.
            ShowBinding_NavigatorProperties(ref message, ref aBindingNavigator);
            DisplayStatusError();
        }

        /***********************************************************************/
        private void COL_BAND_DoubleClick(object sender, EventArgs e)
        /***********************************************************************/
        {
            DisplayFunction("Band, Apply Changes");
            COL_BAND_ApplyChanges();
            DisplayStatusError();
        }


        /***********************************************************************/
        private void COL_FREQ_RX_MHZ_DoubleClick(object sender, EventArgs e)
        /***********************************************************************/
        {
            DisplayFunction("Freq RX MHZ, Apply Changes");
            COL_FREQ_RX_MHZ_ApplyChanges();
            DisplayStatusError();
        }

        /***********************************************************************/
        private void COL_FREQ_MHZ_DoubleClick(object sender, EventArgs e)
        /***********************************************************************/
        {
            DisplayFunction("Freq MHZ, Apply Changes");
            Apply_COL_FREQ_MHZ_ApplyChanges();
            DisplayStatusError();
        }
        #endregion Temporary Experiments

        #region Keyup Event Processing

        /***********************************************************************/
        private void T_XCVR_Setting_KeyUp(object sender, KeyEventArgs e)
        /***********************************************************************/
        {
            DisplayFunction("Set Transceiver Frequency and/or Mode");
            // Key value 13 is Enter. DisplayFunction and DisplayStatusError still run on every key
            // release, but only Enter sends and clears the QSY text.
            if (e.KeyValue == 13)
            {
                Set_XCVR(T_QSY.Text);
                T_QSY.Clear();
            }
            DisplayStatusError();
        }

        /***********************************************************************/
        private void COL_STATION_CALLSIGN_KeyUp(object sender, KeyEventArgs e)
        /***********************************************************************/
        {
            if (e.KeyCode == Keys.Return)
            {
                UpdateCurrentCallsign();
            }
        }

        /***********************************************************************/
        private void COL_BAND_RX_KeyUp(object sender, KeyEventArgs e)
        /***********************************************************************/
        {
            // Enter applies the receive band, as leaving or double-clicking the field does.
            if (e.KeyCode == Keys.Return)
                COL_BAND_RX_ApplyChanges();
        }

        /***********************************************************************/
        private void COL_BAND_KeyUp(object sender, KeyEventArgs e)
        /***********************************************************************/
        {
            if (e.KeyCode == Keys.Return)
                COL_BAND_ApplyChanges();
        }
        #endregion KeyUp Event Processing

        #region Utility Function and External Program Management

        /* ********************************************************************/
        private void MI_MainMenu_Tools_ConvertLog_Click(object sender, EventArgs e)
        /* ********************************************************************/
        {
            // Each Tools start handler follows this pattern: name the action, start the program,
            // turn its AppStartCode into status and error text, then show them.
            string moduleName = "Log Converter";
            DisplayFunction(string.Format("Start {0}", moduleName));
            string theStatus = "";
            string theError = "";
            AppStartCode appStartStatus;
            appStartStatus = StartLogConverter();
            DisplayApplicationStatus(ref theStatus, ref theError, moduleName, appStartStatus);
            DisplayStatusError(theStatus, theError);
        }

        /* ********************************************************************/
        private void MI_MainMenu_Tools_AnalyzeLog_Click(object sender, EventArgs e)
        /* ********************************************************************/
        {
            string moduleName = "Log Analyzer";
            DisplayFunction(string.Format("Start {0}", moduleName));
            string theStatus = "";
            string theError = "";
            AppStartCode appStartStatus;
            appStartStatus = StartLogAnalyzer();
            DisplayApplicationStatus(ref theStatus, ref theError, moduleName, appStartStatus);
            DisplayStatusError(theStatus, theError);
        }

        /* ********************************************************************/
        private void MI_MainMenu_Tools_Print_QSLs_Click(object sender, EventArgs e)
        /* ********************************************************************/
        {
            string moduleName = "QSL Printer";
            DisplayFunction(string.Format("Start {0}", moduleName));
            string theStatus = "";
            string theError = "";
            AppStartCode appStartStatus;
            appStartStatus = Start_QSL_Printer();
            DisplayApplicationStatus(ref theStatus, ref theError, moduleName, appStartStatus);
            DisplayStatusError(theStatus, theError);
        }

        /* ********************************************************************/
        private void MI_MainMenu_Tools_Download_ARRL_DXCC_CountryList_Click(object sender, EventArgs e)
        /* ********************************************************************/
        {
            DisplayFunction(string.Format("Download ARRL DXCC Country List"));
            string theStatus = "";
            string theError = "";
            string myResult;
            string theResult;

            // Both downloads share one pair of status and error strings, and their two results are
            // shown in T_Display with a separator line between them.
            myResult = LocationManager.Download_ARRL_DXCC_CountryList(ref theStatus, ref theError);
            theResult = LocationManager.Download_ARRL_QSL_Bureau_Outgoing(ref theStatus, ref theError);

            T_Display.Text = myResult + "========================\r\n" + theResult;
            DisplayStatusError(theStatus, theError);
        }

        /* ********************************************************************/
        private void MI_MainMenu_Tools_Generate_XML_CountryCodeFile_Click(object sender, EventArgs e)
        /* ********************************************************************/
        {
            DisplayFunction(string.Format("Generate Country Code to Master Prefix Translation Table"));
            string theStatus = "";
            string theError = "";
            string tempStatus, tempError;
            tempStatus = "";
            tempError = "";
            string result;

            // Generate A New CountryCode.XML File
            result = LocationManager.Generate_XML_CountryCodeFile(ref theStatus, ref theError);
            T_Display.Text = result;

            // Reload The In-Memory Document
            Load_ARRL_DXCC_List(ref tempStatus, ref tempError);

            DisplayStatusError(theStatus + tempStatus, theError + tempError);
        }

        /* ********************************************************************/
        private void MI_MainMenu_Tools_Download_DXLAB_DXCC_Database_Click(object sender, EventArgs e)
        /* ********************************************************************/
        {
            DisplayFunction(string.Format("Download DXLAB DXCC Database"));
            string DownloadDestination = "http://www.dxlabsuite.com/dxview/DXCC.exe";

            string browserApplication = "IExplore.exe";

            // Starts the browser executable with the download address as its argument.
            // Process.Start throws Win32Exception if the executable cannot be found.
            Process.Start(browserApplication, DownloadDestination);

            DisplayStatusError();
        }
        #endregion Utility Function and External Program Management
    }
}
