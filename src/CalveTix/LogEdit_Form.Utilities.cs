/*
 * Helper routines for the log-edit form: they report the primary keys of the form's DataSet,
 * refresh the status labels, clear bound fields, list earlier contacts for a callsign from a log
 * file, and turn the option check boxes and count fields into a comma-separated notes string and
 * back again. Other routines snap the ON/OFF time boxes to hour and half-hour marks, and start,
 * stop and report the UDP transceivers. Incoming UDP text is parsed as XML and, depending on its
 * root element, stored in a field or queued; Log_QSO later takes one such document, adds and fills
 * a new row in m_DataSet and saves it to m_DatabaseFilename. Routines that write text boxes then
 * call ValidateChildren so the form's validation handlers see the new values. The FLDIGI polling
 * pair runs Handle_TMR_FLDIGI_Polling as background work and switches the timer back on when that
 * work completes.
 */
using DRADAVAN;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using System.Collections;
using System.Text.RegularExpressions;

using System.Xml;


namespace CalveTix
{
    public partial class LogEdit_Form : BasicApp
    {
        #region DataSet diagnostics
        /// <summary>
        /// Makes every column flagged Unique part of the table's primary key, in column order, so
        /// several unique columns form one composite key. If no column is Unique, the first column
        /// becomes the key. Example: columns A (Unique), B, C give PrimaryKey = {A}; with none
        /// Unique it is also {A}. A table with no columns makes Columns[0] throw.
        /// </summary>
        private void IdentifyDataTablePrimaryKeys(ref DataTable theDataTable)
        {
            // Untyped list of DataColumn objects, cast back one by one when the typed key array is
            // built.
            ArrayList myArrayL = new ArrayList();
            DataColumn[] PrimaryKeyColumn;
            DataColumn myDataColumn;
            int k;

            // Go thru column and identify them
            for (k = 0; k < theDataTable.Columns.Count; k++)
            {
                myDataColumn = theDataTable.Columns[k];

                if (myDataColumn.Unique) myArrayL.Add(myDataColumn);
            }

            // Use first column if no Primary Keys found
            if (myArrayL.Count <= 0) myArrayL.Add(theDataTable.Columns[0]);

            // Create the Primary PrimaryKey Column Array
            PrimaryKeyColumn = new DataColumn[myArrayL.Count];
            // DataTable.PrimaryKey takes a DataColumn[], so the collected columns are copied into
            // an array of exactly that length.
            for (int g = 0; g < myArrayL.Count; g++) PrimaryKeyColumn[g] = (DataColumn)myArrayL[g];
            // Make the collected columns the primary key.
            theDataTable.PrimaryKey = PrimaryKeyColumn;
        }

        /// <summary>
        /// Appends a text report to theResult without clearing what it already holds: one line per
        /// column of the first table, then the key columns. It returns early with a one-line
        /// message when m_DataSet is null or has no tables.
        /// </summary>
        private void ShowPrimaryKeys(ref string theResult)
        {
            if (m_DataSet == null)
            {
                theResult += "There IS NO DataSet" + "\r\n";
                return;
            }

            if (!(m_DataSet.Tables.Count > 0))
            {
                theResult += "DataSet has NO Tables" + "\r\n";
                return;
            }

            // Only the first table is reported; any further tables in the DataSet are ignored.
            DataTable myDataTable = m_DataSet.Tables[0];

            DataColumn[] myPrimaryKeys;
            DataColumn myDataColumn;
            string myColumnName;
            string myDataType;
            int k;

            // Go thru column and identify them
            for (k = 0; k < myDataTable.Columns.Count; k++)
            {
                myDataColumn = myDataTable.Columns[k];
                myColumnName = myDataColumn.ColumnName;
                myDataType = myDataColumn.DataType.ToString();

                // Each column line starts like "Col=NAME, Type=System.String, ", followed by flag
                // words for the properties that are set.
                theResult += string.Format("Col={0}, Type={1}, ", myColumnName, myDataType);

                if (myDataColumn.Unique) theResult += "Unique, ";
                if (myDataColumn.AllowDBNull) theResult += "Allow NULL, ";
                if (myDataColumn.ReadOnly) theResult += "Read Only, ";
                // Seed and step are printed only for auto-increment columns, for example "AutoNum
                // Seed=1 Step=1, ".
                if (myDataColumn.AutoIncrement) theResult += string.Format("AutoNum Seed={0} Step={1}, ", myDataColumn.AutoIncrementSeed, myDataColumn.AutoIncrementStep);

                // Shows only how many extended properties the column has, not their contents.
                theResult += string.Format("Ext Prop={0}, ", myDataColumn.ExtendedProperties.Count);

                theResult += "\r\n";
            }

            // Get Key columns
            myPrimaryKeys = myDataTable.PrimaryKey;
            // PrimaryKey is an empty array, not null, when no key is set, so the length test is
            // enough to detect this.
            if (myPrimaryKeys.Length == 0)
            {
                theResult += string.Format("Table={0} has NO Primary Keys\r\n", myDataTable.TableName);
                return;
            }

            theResult += "Primary Keys:" + "\r\n";
            for (int k1 = 0; k1 < myPrimaryKeys.Length; k1++)
            {
                // One line per key column with its position in the key, for example " PK[0]=NAME,
                // Type=System.Int32".
                theResult += string.Format(" PK[{0}]={1}, Type={2}\r\n", k1, myPrimaryKeys[k1].ColumnName, myPrimaryKeys[k1].DataType);
            }
        }
        #endregion
        #region Utilities
        /// <summary>
        /// Passes only theFunctionDescription on to the base implementation, with null as the
        /// second argument.
        /// </summary>
        private void DisplayFunction(string theResult, string theFunctionDescription)
        {
            base.DisplayFunction(theFunctionDescription, null);
        }

        /// <summary>
        /// Replaces the main display text only when theResult is non-null, so an empty string
        /// clears it but null leaves it as it is. It then passes status and error to the base
        /// class, refreshes the UDP status labels, and calls Update so the form repaints at once,
        /// even while a long operation keeps the UI thread busy.
        /// </summary>
        private void DisplayResult(string theResult, string theError = null, string theStatus = null)
        {
            if (theResult != null) T_Display.Text = theResult;

            string myError;
            string myStatus;

            myError = (theError == null || theError.Length > 0) ? theError : null;
            myStatus = (theStatus == null || theStatus.Length > 0) ? theStatus : null;
            base.DisplayStatusError(theStatus, theError);
            DisplayFormStatus();
            this.Update();
        }

        /// <summary>
        /// Same status and error path as DisplayResult, but it leaves T_Display alone and does not
        /// force a repaint; Log_QSO reports through this method.
        /// </summary>
        private void DisplayStatusError(string theStatus, string theError)
        {
            base.DisplayStatusError(theStatus, theError);
            DisplayFormStatus();
        }

        /// <summary>
        /// Rebuilds the poll label and all four transceiver labels from the current timer and
        /// transceiver state.
        /// </summary>
        private void DisplayFormStatus()
        {
            Display_UDP_Polling_Status();
            Display_PRIRENIA_UDP_XCVR_Status();
            Display_N1MM_UDP_XCVR_Status();
        }

        /// <summary>
        /// Blanks every control whose name starts with COL_ on the form and on each tab page of
        /// TAB_Control, and unchecks the CK_ check boxes on those tab pages. Only direct children
        /// are visited, so controls nested in a panel inside a tab page are not reached. Afterwards
        /// the form is put in dirty mode and the station callsign is restored.
        /// </summary>
        private void ClearFormFields(ref string theResult, ref DataSet theDataSet)
        {
            foreach (Control myControl in this.Controls)
            {
                if (myControl.Name.StartsWith("COL_")) myControl.Text = null;
            }

            // Each direct child of TAB_Control is treated as a tab page; if no control has that
            // name, the indexer returns null and the loop throws.
            foreach (Control myTabPage in this.Controls["TAB_Control"].Controls)
            {
                foreach (Control myTextBox in myTabPage.Controls)
                {
                    if (myTextBox.Name.StartsWith("COL_")) myTextBox.Text = null;

                    // Uncheck check-boxes
                    if (myTextBox.Name.StartsWith("CK_"))
                    {
                        // The cast throws InvalidCastException if a control named CK_ is not a
                        // CheckBox.
                        CheckBox myCheckBox = (CheckBox)myTextBox;
                        myCheckBox.Checked = false;
                    }
                }
            }

            // m_DIRTY_Mode is set before PerformDirtyCleanMode and EnableControls are called, so
            // both read the new value.
            m_DIRTY_Mode = true;
            PerformDirtyCleanMode();
            EnableControls();

            // COL_STATION_CALLSIGN starts with COL_ and was just blanked by the loops above, so it
            // is refilled from m_StationCallsign last.
            COL_STATION_CALLSIGN.Text = m_StationCallsign;

        }

        /// <summary>
        /// Clears controls by matching their names to column names, not by prefix. For every column
        /// of every table in theDataSet, it blanks a control named exactly like the column plus
        /// controls named with the suffixes _1 and _2, on the form and on each tab page. Example:
        /// column COL_CALL clears COL_CALL, COL_CALL_1 and COL_CALL_2 wherever they exist.
        /// ContainsKey checks direct children only. Check boxes and the form's modes are left
        /// unchanged.
        /// </summary>
        private void ClearFormFields_2(ref string theResult, ref DataSet theDataSet)
        {
            DataTable myDataTable;
            string myColumnName;
            string myExtendedColumnName;

            for (int k = 0; k < theDataSet.Tables.Count; k++)
            {
                myDataTable = theDataSet.Tables[k];

                for (int k1 = 0; k1 < myDataTable.Columns.Count; k1++)
                {
                    myColumnName = myDataTable.Columns[k1].ColumnName;
                    if (this.Controls.ContainsKey(myColumnName))
                    {
                        this.Controls[myColumnName].Text = null;
                    }

                    foreach (Control myTabPage in this.Controls["TAB_Control"].Controls)
                    {
                        if (myTabPage.Controls.ContainsKey(myColumnName))
                        {
                            myTabPage.Controls[myColumnName].Text = null;
                        }
                    }

                    // Suffixes 1 and 2 only; a control named COL_X_3 would not be cleared.
                    for (int j = 1; j <= 2; j++)
                    {
                        myExtendedColumnName = string.Format("{0}_{1}", myColumnName, j);
                        if (this.Controls.ContainsKey(myExtendedColumnName))
                        {
                            this.Controls[myExtendedColumnName].Text = null;
                        }

                        foreach (Control myTabPage in this.Controls["TAB_Control"].Controls)
                        {
                            if (myTabPage.Controls.ContainsKey(myExtendedColumnName))
                            {
                                myTabPage.Controls[myExtendedColumnName].Text = null;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads every row of TABLE_HRD_CONTACTS_V01 in the given log file whose COL_CALL equals
        /// theCallsign, newest COL_TIME_ON first, and appends them to T_QueryDisplay. Station
        /// details are added only while the display is still empty. When this runs for several logs
        /// without clearing the display in between, the station block comes from the first log that
        /// has a match, and each matching log gets its own header with its file name.
        /// </summary>
        private void ShowLogEntries(string theLogFilename, string theCallsign)
        {
            DatabaseError myDatabaseError;
            string myResult = "";
            string myTableName = "TABLE_HRD_CONTACTS_V01";
            string myOrderBy = "COL_TIME_ON";
            string mySQLstatement;

            DataTable myDataTable = new DataTable(myTableName);
            // Single quotes in the callsign are doubled, so O'X becomes O''X inside the SQL
            // literal; a null callsign becomes an empty string and matches only empty COL_CALL
            // values.
            mySQLstatement = String.Format("SELECT * FROM {0} WHERE COL_CALL = '{1}' ORDER BY {2} DESC", myTableName, (theCallsign ?? "").Replace("'", "''"), myOrderBy);
            // Only the row count of myDataTable decides what is shown afterwards; the returned
            // code and myResult are not looked at here.
            myDatabaseError = DRADAVAN.Adapter.Load_DataTable(ref myResult, ref myDataTable, theLogFilename, myTableName, mySQLstatement);

            // Display Station Info
            if (myDataTable.Rows.Count > 0
              && !(T_QueryDisplay.Text.Length > 0)
                    )
            {
                // Because of the DESC ordering, Rows[0] is the most recent contact, so station
                // details come from the latest entry.
                T_QueryDisplay.Text += GetStationInfo(myDataTable.Rows[0]);
            }

            // Display Station QSO Info
            if (myDataTable.Rows.Count > 0)
            {
                T_QueryDisplay.Text += "\r\n";
                T_QueryDisplay.Text += string.Format("Log={0}\r\n", Path.GetFileName(theLogFilename));
                T_QueryDisplay.Text += Make_QSO_Heading();
            }

            // One formatted line per contact, in the same newest-first order as the query.
            for (int k = 0; k < myDataTable.Rows.Count; k++) T_QueryDisplay.Text += Get_QSO_Info(myDataTable.Rows[k]);
        }
        #endregion
        #region Form Related
        /// <summary>
        /// Returns an empty string when the navigator has no binding source. Otherwise
        /// BindingSource.Position is used directly as the index into Tables[0].Rows, and the result
        /// lists the row number, its RowState and the row contents formatted by Display_DataRow.
        /// With no current record Position is -1, and the indexer throws.
        /// </summary>
        private string DisplayRowProperties()
        {
            string rowInfo = "";

            if (BN_QSO.BindingSource != null)
            {
                int myRow = BN_QSO.BindingSource.Position;
                DataTable myDataTable = m_DataSet.Tables[0];
                DataRow myDataRow = myDataTable.Rows[myRow];

                rowInfo += string.Format("Row={0}", myRow);
                rowInfo += string.Format(", DataRowStatus={0}\r\n", myDataRow.RowState.ToString());
                rowInfo += DRADAVAN.Database.Display_DataRow(ref myDataRow, 3);
                rowInfo += "\r\n";
            }

            return rowInfo;
        }

        /// <summary>
        /// Clears the checked list first so repeated calls do not add the same names again; any
        /// earlier check marks are lost. Bringing the list to the front and relabelling shows it in
        /// the area it shares with T_QueryDisplay.
        /// </summary>
        private void ShowSearchLoglist()
        {
            CKLB_SearchLogList.Items.Clear();
            foreach (string myItem in m_SearchLogFilenames) CKLB_SearchLogList.Items.Add(myItem);
            CKLB_SearchLogList.BringToFront();
            L_QueryDisplay.Text = "Search Log List:";
        }

        /// <summary>
        /// Counterpart of ShowSearchLoglist: puts the query text box back on top of the shared
        /// area.
        /// </summary>
        private void ShowQueryDisplay()
        {
            T_QueryDisplay.BringToFront();
            L_QueryDisplay.Text = "Query Display:";
        }

        /// <summary>
        /// Decoding an empty string unchecks every option box, blanks every count field and empties
        /// COL_STATIONS, because nothing in it can match.
        /// </summary>
        private void Clear_MARS_QSO_Options()
        {
            m_MARS_QSO_Options = "";
            DecodeNotesAndComments(m_MARS_QSO_Options);
            this.ValidateChildren();
        }

        /// <summary>
        /// Rebuilds the notes text from the form in a fixed order: a keyword for each checked box,
        /// "Label=value" for each non-empty count field, and the station list in brackets, each
        /// item ending with a comma. Example: with Digital and HF checked and COL_SENT_TFC = 3, the
        /// result is "Digital,HF,TFC Sent=3,". DecodeNotesAndComments reads the same keywords and
        /// labels back.
        /// </summary>
        private void Apply_MARS_QSO_Options()
        {
            m_MARS_QSO_Options = "";
            if (CK_Digital.Checked) m_MARS_QSO_Options += "Digital,";
            if (CK_EmergencyPower.Checked) m_MARS_QSO_Options += "EPWR,";
            if (CK_FieldAntenna.Checked) m_MARS_QSO_Options += "FDANT,";
            if (CK_FieldLocation.Checked) m_MARS_QSO_Options += "FDLOC,";
            if (CK_Mobile.Checked) m_MARS_QSO_Options += "Mobile,";
            if (CK_NCS.Checked) m_MARS_QSO_Options += "NCS,";
            if (CK_ANCS.Checked) m_MARS_QSO_Options += "ANCS,";
            if (CK_DNCS.Checked) m_MARS_QSO_Options += "DNCS,";
            if (CK_MinorRelay.Checked) m_MARS_QSO_Options += "RELAY,";
            if (CK_MajorRelay.Checked) m_MARS_QSO_Options += "MAJOR,";
            if (CK_HF.Checked) m_MARS_QSO_Options += "HF,";
            if (CK_VHF.Checked) m_MARS_QSO_Options += "VHF,";
            if (COL_RCVD_TFC.Text.Length > 0) m_MARS_QSO_Options += string.Format("TFC Rcvd={0},", COL_RCVD_TFC.Text);
            if (COL_SENT_TFC.Text.Length > 0) m_MARS_QSO_Options += string.Format("TFC Sent={0},", COL_SENT_TFC.Text);
            if (COL_RCVD_ECOM.Text.Length > 0) m_MARS_QSO_Options += string.Format("ECOM Rcvd={0},", COL_RCVD_ECOM.Text);
            if (COL_SENT_ECOM.Text.Length > 0) m_MARS_QSO_Options += string.Format("ECOM Sent={0},", COL_SENT_ECOM.Text);
            if (COL_RCVD_ECOM_DRILL.Text.Length > 0) m_MARS_QSO_Options += string.Format("DCOM Rcvd={0},", COL_RCVD_ECOM_DRILL.Text);
            if (COL_SENT_ECOM_DRILL.Text.Length > 0) m_MARS_QSO_Options += string.Format("DCOM Sent={0},", COL_SENT_ECOM_DRILL.Text);
            if (COL_RCVD_INFORMAL.Text.Length > 0) m_MARS_QSO_Options += string.Format("INF Rcvd={0},", COL_RCVD_INFORMAL.Text);
            if (COL_SENT_INFORMAL.Text.Length > 0) m_MARS_QSO_Options += string.Format("INF Sent={0},", COL_SENT_INFORMAL.Text);
            if (COL_NCS_MESSAGES.Text.Length > 0) m_MARS_QSO_Options += string.Format("MSG={0},", COL_NCS_MESSAGES.Text);
            if (COL_NCS_INFORMALS.Text.Length > 0) m_MARS_QSO_Options += string.Format("INF={0},", COL_NCS_INFORMALS.Text);
            // The brackets let the decoder pick out the station list even when it contains commas
            // itself.
            if (COL_STATIONS.Text.Length > 0) m_MARS_QSO_Options += string.Format("Stations=[{0}],", COL_STATIONS.Text);

            // Overwrites COL_NOTES entirely; any free text typed there before is replaced.
            COL_NOTES.Text = m_MARS_QSO_Options;
            this.ValidateChildren();
        }
        #endregion
        #region Date and Time Handling Routines
        /// <summary>
        /// Both boxes get the same UTC string, taken once, so ON and OFF match to the second; the
        /// format is yyyy-MM-dd HH:mm:ss, as in every time routine here.
        /// </summary>
        private void Set_NOW_ON_and_OFF()
        {
            string pDateTimeStr = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");

            COL_TIME_OFF.Text = pDateTimeStr;
            COL_TIME_ON.Text = pDateTimeStr;

            this.ValidateChildren();
        }

        private void Set_NOW_ON()
        {
            string pDateTimeStr = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");
            COL_TIME_ON.Text = pDateTimeStr;
            this.ValidateChildren();
        }

        private void Set_NOW_OFF()
        {
            string pDateTimeStr = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");
            COL_TIME_OFF.Text = pDateTimeStr;
            this.ValidateChildren();
        }

        /// <summary>
        /// Copies the ON time into OFF only when OFF is empty, so an existing OFF time is never
        /// overwritten.
        /// </summary>
        private void Set_OFF_EQ_ON()
        {
            if (COL_TIME_ON.Text.Length >= 0 && !(COL_TIME_OFF.Text.Length > 0))
            {
                COL_TIME_OFF.Text = COL_TIME_ON.Text;
                this.ValidateChildren();
            }
        }

        /// <summary>
        /// Needs an ON time and fills an empty OFF from it before parsing. ON is rounded down to
        /// :00 or :30 with seconds dropped, and OFF becomes ON plus one hour. Example: ON 14:47:12
        /// gives ON 14:30:00 and OFF 15:30:00; ON 23:40 gives OFF 00:30 on the next day.
        /// Convert.ToDateTime uses the current culture and throws FormatException on text it cannot
        /// parse.
        /// </summary>
        private void SetDuration_1_Hour()
        {
            if (!(COL_TIME_ON.Text.Length > 0)) return;
            if (!(COL_TIME_OFF.Text.Length > 0)) COL_TIME_OFF.Text = COL_TIME_ON.Text;
            string myTimeOnStr;
            string myTimeOffStr;

            DateTime myDateTime_On = Convert.ToDateTime(COL_TIME_ON.Text);
            DateTime myDateTime_Off = Convert.ToDateTime(COL_TIME_OFF.Text);

            int myYear = myDateTime_On.Year;
            int myMonth = myDateTime_On.Month;
            int myDay = myDateTime_On.Day;
            int myHour = myDateTime_On.Hour;
            int myMinute = myDateTime_On.Minute;
            int mySecond = myDateTime_On.Second;

            // Round ON time to previous hour or 30 minute boundary
            if (myMinute < 30) myMinute = 00; else myMinute = 30;
            mySecond = 00;
            // Building a new DateTime from the parts also drops milliseconds, which the text
            // format would not show anyway.
            myDateTime_On = new DateTime(myYear, myMonth, myDay, myHour, myMinute, mySecond);
            myDateTime_Off = myDateTime_On.AddHours(1);

            myTimeOnStr = myDateTime_On.ToString("yyyy-MM-dd HH:mm:ss");
            myTimeOffStr = myDateTime_Off.ToString("yyyy-MM-dd HH:mm:ss");

            COL_TIME_ON.Text = myTimeOnStr;
            COL_TIME_OFF.Text = myTimeOffStr;
            this.ValidateChildren();
        }

        /// <summary>
        /// Same rounding as SetDuration_1_Hour, but OFF becomes ON plus 30 minutes. Example: ON
        /// 14:10 gives 14:00 to 14:30; ON 14:45 gives 14:30 to 15:00.
        /// </summary>
        private void SetDuration_30_Minutes()
        {
            if (!(COL_TIME_ON.Text.Length > 0)) return;
            if (!(COL_TIME_OFF.Text.Length > 0)) COL_TIME_OFF.Text = COL_TIME_ON.Text;
            string myTimeOnStr;
            string myTimeOffStr;

            DateTime myDateTime_On = Convert.ToDateTime(COL_TIME_ON.Text);
            DateTime myDateTime_Off = Convert.ToDateTime(COL_TIME_OFF.Text);

            int myYear = myDateTime_On.Year;
            int myMonth = myDateTime_On.Month;
            int myDay = myDateTime_On.Day;
            int myHour = myDateTime_On.Hour;
            int myMinute = myDateTime_On.Minute;
            int mySecond = myDateTime_On.Second;

            // Round ON time to previous hour or 30 minute boundary
            if (myMinute < 30) myMinute = 00; else myMinute = 30;
            mySecond = 00;
            myDateTime_On = new DateTime(myYear, myMonth, myDay, myHour, myMinute, mySecond);
            myDateTime_Off = myDateTime_On.AddMinutes(30);

            myTimeOnStr = myDateTime_On.ToString("yyyy-MM-dd HH:mm:ss");
            myTimeOffStr = myDateTime_Off.ToString("yyyy-MM-dd HH:mm:ss");

            COL_TIME_ON.Text = myTimeOnStr;
            COL_TIME_OFF.Text = myTimeOffStr;
            this.ValidateChildren();
        }

        /// <summary>
        /// Needs both times. It moves OFF to the :30 mark of its own hour, which can be earlier or
        /// later than before, and keeps the new value only if it is not earlier than ON. Example:
        /// ON 14:40 with OFF 14:55 gives a candidate of 14:30, which is rejected and shown as an
        /// error; OFF 15:10 becomes 15:30.
        /// </summary>
        private void Set_Time_OFF_at_30()
        {
            if (!(COL_TIME_ON.Text.Length > 0)) return;
            if (!(COL_TIME_OFF.Text.Length > 0)) return;
            string myTimeOffStr;

            DateTime myDateTime_On = Convert.ToDateTime(COL_TIME_ON.Text);
            DateTime myDateTime_Off = Convert.ToDateTime(COL_TIME_OFF.Text);

            int myYear = myDateTime_Off.Year;
            int myMonth = myDateTime_Off.Month;
            int myDay = myDateTime_Off.Day;
            int myHour = myDateTime_Off.Hour;
            int myMinute = myDateTime_Off.Minute;
            int mySecond = myDateTime_Off.Second;

            // Set OFF time to the 30 minute mark of its hour
            myMinute = 30;
            mySecond = 00;
            myDateTime_Off = new DateTime(myYear, myMonth, myDay, myHour, myMinute, mySecond);
            if (myDateTime_Off >= myDateTime_On)
            {
                myTimeOffStr = myDateTime_Off.ToString("yyyy-MM-dd HH:mm:ss");
                COL_TIME_OFF.Text = myTimeOffStr;

                // On success the error label goes back to its plain caption, so an earlier OFF/ON
                // error message does not stay visible.
                L_Error.Text = "Error:";
            }
            else
            {
                L_Error.Text = "Error: OFF Time < ON Time";
            }
            this.ValidateChildren();
        }

        /// <summary>
        /// Moves OFF to the next full hour and never leaves it where it was. Example: 14:20 becomes
        /// 15:00, an exact 14:00:00 also becomes 15:00, and 23:20 becomes 00:00 on the next day. ON
        /// is not checked against the result.
        /// </summary>
        private void Set_Time_OFF_at_00()
        {
            if (!(COL_TIME_OFF.Text.Length > 0)) return;
            string myTimeOffStr;

            DateTime myDateTime_Off = Convert.ToDateTime(COL_TIME_OFF.Text);
            // Adding the hour before truncating gives the next hour boundary, and AddHours carries
            // the date over at midnight.
            myDateTime_Off = myDateTime_Off.AddHours(1);

            int myYear = myDateTime_Off.Year;
            int myMonth = myDateTime_Off.Month;
            int myDay = myDateTime_Off.Day;
            int myHour = myDateTime_Off.Hour;
            int myMinute = myDateTime_Off.Minute;
            int mySecond = myDateTime_Off.Second;

            // Round OFF time to hour boundary
            myMinute = 00;
            mySecond = 00;
            myDateTime_Off = new DateTime(myYear, myMonth, myDay, myHour, myMinute, mySecond);

            myTimeOffStr = myDateTime_Off.ToString("yyyy-MM-dd HH:mm:ss");
            COL_TIME_OFF.Text = myTimeOffStr;
            this.ValidateChildren();
        }

        /// <summary>
        /// Sets ON to the :30 mark of its own hour, forward or backward: 14:50 and 14:10 both
        /// become 14:30. OFF is not compared afterwards.
        /// </summary>
        private void Set_Time_ON_at_30()
        {
            if (!(COL_TIME_ON.Text.Length > 0)) return;
            string myTimeOnStr;

            DateTime myDateTime_On = Convert.ToDateTime(COL_TIME_ON.Text);

            int myYear = myDateTime_On.Year;
            int myMonth = myDateTime_On.Month;
            int myDay = myDateTime_On.Day;
            int myHour = myDateTime_On.Hour;
            int myMinute = myDateTime_On.Minute;
            int mySecond = myDateTime_On.Second;

            // Round ON time to 30 minute boundary
            myMinute = 30;
            mySecond = 00;
            myDateTime_On = new DateTime(myYear, myMonth, myDay, myHour, myMinute, mySecond);

            myTimeOnStr = myDateTime_On.ToString("yyyy-MM-dd HH:mm:ss");
            COL_TIME_ON.Text = myTimeOnStr;
            this.ValidateChildren();
        }

        /// <summary>
        /// Truncates ON to the start of its hour: 14:50:12 becomes 14:00:00.
        /// </summary>
        private void Set_Time_ON_at_00()
        {
            if (!(COL_TIME_ON.Text.Length > 0)) return;
            string myTimeOnStr;

            DateTime myDateTime_On = Convert.ToDateTime(COL_TIME_ON.Text);

            int myYear = myDateTime_On.Year;
            int myMonth = myDateTime_On.Month;
            int myDay = myDateTime_On.Day;
            int myHour = myDateTime_On.Hour;
            int myMinute = myDateTime_On.Minute;
            int mySecond = myDateTime_On.Second;

            // Round ON time to hour boundary
            myMinute = 00;
            mySecond = 00;
            myDateTime_On = new DateTime(myYear, myMonth, myDay, myHour, myMinute, mySecond);

            myTimeOnStr = myDateTime_On.ToString("yyyy-MM-dd HH:mm:ss");
            COL_TIME_ON.Text = myTimeOnStr;
            this.ValidateChildren();
        }
        #endregion
        #region Decode / Encode Notes and Comments
        /// <summary>
        /// Reverse of Apply_MARS_QSO_Options: each check box is set from whether its keyword
        /// appears as a whole comma-separated item, and each count field gets what
        /// LogManager.ParseQuantity returns for that label's pattern. The bracketed station list
        /// goes into COL_STATIONS. Every field is assigned on each call, so anything missing from
        /// the text ends up unchecked or set to the parsed result.
        /// </summary>
        private void DecodeNotesAndComments(string theNotesAndComments)
        {
            string mySearchString = theNotesAndComments;

            CK_Digital.Checked = KeywordIsPresent(mySearchString, "Digital");
            CK_EmergencyPower.Checked = KeywordIsPresent(mySearchString, "EPWR");
            CK_FieldAntenna.Checked = KeywordIsPresent(mySearchString, "FDANT");
            CK_FieldLocation.Checked = KeywordIsPresent(mySearchString, "FDLOC");
            CK_Mobile.Checked = KeywordIsPresent(mySearchString, "Mobile");
            // Whole-item matching keeps these keywords apart: "ANCS," or "DNCS," does not set NCS,
            // and "VHF" does not set HF, because the keyword must follow a comma or the start of
            // the text.
            CK_NCS.Checked = KeywordIsPresent(mySearchString, "NCS");
            CK_ANCS.Checked = KeywordIsPresent(mySearchString, "ANCS");
            CK_DNCS.Checked = KeywordIsPresent(mySearchString, "DNCS");
            CK_MinorRelay.Checked = KeywordIsPresent(mySearchString, "RELAY");
            CK_MajorRelay.Checked = KeywordIsPresent(mySearchString, "MAJOR");
            CK_HF.Checked = KeywordIsPresent(mySearchString, "HF");
            CK_VHF.Checked = KeywordIsPresent(mySearchString, "VHF");

            // The patterns accept RCVD or RECD and any whitespace after the label, so text written
            // as "TFC Rcvd=" and hand-typed variants are both passed to ParseQuantity.
            COL_RCVD_TFC.Text = LogManager.ParseQuantity(mySearchString, @"TFC\s+(RCVD|RECD)");
            COL_SENT_TFC.Text = LogManager.ParseQuantity(mySearchString, @"TFC\s+SENT");
            COL_RCVD_ECOM.Text = LogManager.ParseQuantity(mySearchString, @"ECOM\s+(RCVD|RECD)");
            COL_SENT_ECOM.Text = LogManager.ParseQuantity(mySearchString, @"ECOM\s+SENT");
            COL_RCVD_ECOM_DRILL.Text = LogManager.ParseQuantity(mySearchString, @"DCOM\s+(RCVD|RECD)");
            COL_SENT_ECOM_DRILL.Text = LogManager.ParseQuantity(mySearchString, @"DCOM\s+SENT");
            COL_RCVD_INFORMAL.Text = LogManager.ParseQuantity(mySearchString, @"INF\s+(RCVD|RECD)");
            COL_SENT_INFORMAL.Text = LogManager.ParseQuantity(mySearchString, @"INF\s+SENT");
            COL_NCS_MESSAGES.Text = LogManager.ParseQuantity(mySearchString, @"MSG");
            COL_NCS_INFORMALS.Text = LogManager.ParseQuantity(mySearchString, @"INF");

            // Parse string in between brackets
            string mySearchPattern = "Stations.*" + @"\[" + ".*" + @"\]";
            Match myMatch = Regex.Match(mySearchString, mySearchPattern, RegexOptions.IgnoreCase);

            if (myMatch.Length > 0)
            {
                string myMatchString = myMatch.Value;
                int myPosition = myMatchString.IndexOf("[");
                // Takes the text after '[' and drops the final ']': for "Stations=[A,B]" (length
                // 14, '[' at index 9) the length is 14-2-9=3, which gives "A,B".
                if (myPosition > 0) COL_STATIONS.Text = myMatchString.Substring(myPosition + 1, myMatchString.Length - 2 - myPosition); else COL_STATIONS.Text = "";
            }
            else
            {
                COL_STATIONS.Text = "";
            }

            // Validation runs only when m_EDIT_Mode is set.
            if (m_EDIT_Mode) this.ValidateChildren();
        }

        /// <summary>
        /// True when thePattern appears as a whole item: after the start of the text or a comma,
        /// before a comma or the end, with optional whitespace, ignoring case. Example: "Digital,
        /// hf" matches HF. thePattern is inserted as regex, so metacharacters in it act as regex.
        /// Without Multiline, ^ and $ refer to the whole string, so items on later lines are found
        /// only if a comma comes before them.
        /// </summary>
        private bool KeywordIsPresent(string theString, string thePattern)
        {
            // Flag present if preceded and followed by separator or begin/end-of-line
            string mySearchPattern = @"(^|,)\s*" + thePattern + @"\s*(,|$)";
            Match myMatch = Regex.Match(theString, mySearchPattern, RegexOptions.IgnoreCase);

            // A failed Match has Length 0, and a successful one always includes the keyword, so
            // the length test works like Match.Success here.
            if (myMatch.Length > 0) return true;
            return false;
        }

        #endregion
        /// <summary>
        /// On enable, both transceiver pairs are configured first, so addresses, ports and receive
        /// routines are in place before anything starts. If CK_N1MM_Simulator is checked, only
        /// m_N1MM_UDP_XMTR starts; otherwise the PRIRENIA transmitter and receiver and the N1MM
        /// receiver start. Disabling stops all four and refreshes their labels, but not the poll
        /// label.
        /// </summary>
        private void Enable_UDP_CAT(bool UDP_CAT_isEnabled)
        {
            if (UDP_CAT_isEnabled)
            {
                // Configure PRIRENIA UDP receiver
                Setup_PRIRENIA_UDP_XCVR();

                // Configure N1MM UDP transceiver
                Setup_N1MM_UDP_XCVR();

                // Start transmitter and receivers
                if (CK_N1MM_Simulator.Checked)
                {
                    m_N1MM_UDP_XMTR.Start();
                }
                else
                {
                    m_PRIRENIA_UDP_XMTR.Start();
                    m_PRIRENIA_UDP_RCVR.Start();
                    m_N1MM_UDP_RCVR.Start();
                }
                Display_UDP_Polling_Status();
                Display_PRIRENIA_UDP_XCVR_Status();
                Display_N1MM_UDP_XCVR_Status();
            }
            else
            {
                m_PRIRENIA_UDP_XMTR.Stop();
                m_PRIRENIA_UDP_RCVR.Stop();
                m_N1MM_UDP_XMTR.Stop();
                m_N1MM_UDP_RCVR.Stop();
                Display_PRIRENIA_UDP_XCVR_Status();
                Display_N1MM_UDP_XCVR_Status();
            }
        }

        private string Display_IP_AddressandPort(string theIPADDR, int thePort)
        {
            string myResult = "";

            myResult = string.Format("{0}:{1}", theIPADDR, thePort);

            return myResult;
        }

        /// <summary>
        /// Clears the label and writes "Poll=ON, " or "Poll=OFF, " from TMR_DisplayPolling.Enabled.
        /// </summary>
        private void Display_UDP_Polling_Status()
        {
            L_PollStatus.Text = "";

            L_PollStatus.Text += string.Format("Poll={0}, ", TMR_DisplayPolling.Enabled ? "ON" : "OFF");
        }
        private void Display_PRIRENIA_UDP_XCVR_Status()
        {
            Display_PRIRENIA_UDP_RCVR_Status();
            Display_PRIRENIA_UDP_XMTR_Status();
        }
        private void Display_PRIRENIA_UDP_RCVR_Status()
        {

            L_PRIRENIA_UDP_RX_Status.Text = "";

            // The label reads "PRIRENIA RX=" followed by the text from TCPIP.Show_IP_Status and
            // then host:port.
            L_PRIRENIA_UDP_RX_Status.Text += string.Format("PRIRENIA RX={0}, ", TCPIP.Show_IP_Status(m_PRIRENIA_UDP_RCVR.IPStatus));
            L_PRIRENIA_UDP_RX_Status.Text += Display_IP_AddressandPort(m_PRIRENIA_UDP_RCVR.IPADDR, m_PRIRENIA_UDP_RCVR.Port);
        }
        private void Display_PRIRENIA_UDP_XMTR_Status()
        {
            L_PRIRENIA_UDP_TX_Status.Text = "";

            L_PRIRENIA_UDP_TX_Status.Text += string.Format("PRIRENIA TX={0}, ", TCPIP.Show_IP_Status(m_PRIRENIA_UDP_XMTR.IPStatus));
            L_PRIRENIA_UDP_TX_Status.Text += Display_IP_AddressandPort(m_PRIRENIA_UDP_XMTR.IPADDR, m_PRIRENIA_UDP_XMTR.Port);
        }

        private void Display_N1MM_UDP_XCVR_Status()
        {
            Display_N1MM_UDP_RCVR_Status();
            Display_N1MM_UDP_XMTR_Status();
        }
        private void Display_N1MM_UDP_RCVR_Status()
        {
            L_N1MM_UDP_RX_Status.Text = "";

            L_N1MM_UDP_RX_Status.Text += string.Format("N1MM RX={0}, ", TCPIP.Show_IP_Status(m_N1MM_UDP_RCVR.IPStatus));
            L_N1MM_UDP_RX_Status.Text += Display_IP_AddressandPort(m_N1MM_UDP_RCVR.IPADDR, m_N1MM_UDP_RCVR.Port);
        }
        private void Display_N1MM_UDP_XMTR_Status()
        {
            L_N1MM_UDP_TX_Status.Text = "";

            L_N1MM_UDP_TX_Status.Text += string.Format("N1MM TX={0}, ", TCPIP.Show_IP_Status(m_N1MM_UDP_XMTR.IPStatus));
            L_N1MM_UDP_TX_Status.Text += Display_IP_AddressandPort(m_N1MM_UDP_XMTR.IPADDR, m_N1MM_UDP_XMTR.Port);
        }

        /// <summary>
        /// The literal address and port are replaced at once by the values read from
        /// C_NetworkSection, so the configuration file decides. Convert.ToInt32 throws
        /// FormatException on a non-numeric port and gives 0 for a null string. ReceiveRoutine
        /// routes each received datagram to Receive_PRIRENIA_Data.
        /// </summary>
        private void Setup_PRIRENIA_UDP_XCVR()
        {
            // Define PRIRENIA UDP receiver
            m_PRIRENIA_UDP_RCVR.IPADDR = "0.0.0.0";
            m_PRIRENIA_UDP_RCVR.IPADDR = Globals.ConfigFile.GetParameter(C_NetworkSection, "PRIRENIA.UDP.RX.IPADDR");
            m_PRIRENIA_UDP_RCVR.Port = 8000;
            m_PRIRENIA_UDP_RCVR.Port = Convert.ToInt32(Globals.ConfigFile.GetParameter(C_NetworkSection, "PRIRENIA.UDP.RX.PORT"));
            m_PRIRENIA_UDP_RCVR.ReceiveRoutine = new DRADAVAN.ReceiveRoutine(Receive_PRIRENIA_Data);

            // Define PRIRENIA UDP transmitter
            m_PRIRENIA_UDP_XMTR.IPADDR = "127.0.0.1";
            m_PRIRENIA_UDP_XMTR.IPADDR = Globals.ConfigFile.GetParameter(C_NetworkSection, "PRIRENIA.UDP.TX.IPADDR");
            m_PRIRENIA_UDP_XMTR.Port = 8001;
            m_PRIRENIA_UDP_XMTR.Port = Convert.ToInt32(Globals.ConfigFile.GetParameter(C_NetworkSection, "PRIRENIA.UDP.TX.PORT"));
        }

        /// <summary>
        /// Same pattern as the PRIRENIA setup, with port keys ending in .RIG; the configured values
        /// replace the literals.
        /// </summary>
        private void Setup_N1MM_UDP_XCVR()
        {
            // Define N1MM UDP receiver
            m_N1MM_UDP_RCVR.IPADDR = "0.0.0.0";
            m_N1MM_UDP_RCVR.IPADDR = Globals.ConfigFile.GetParameter(C_NetworkSection, "N1MM.UDP.RX.IPADDR");
            m_N1MM_UDP_RCVR.Port = 12060;
            m_N1MM_UDP_RCVR.Port = Convert.ToInt32(Globals.ConfigFile.GetParameter(C_NetworkSection, "N1MM.UDP.RX.PORT.RIG"));
            // Incoming N1MM datagrams are passed as text to Receive_N1MM_Data.
            m_N1MM_UDP_RCVR.ReceiveRoutine = new DRADAVAN.ReceiveRoutine(Receive_N1MM_Data);

            // Define N1MM UDP transmitter
            m_N1MM_UDP_XMTR.IPADDR = "127.0.0.1";
            m_N1MM_UDP_XMTR.IPADDR = Globals.ConfigFile.GetParameter(C_NetworkSection, "N1MM.UDP.TX.IPADDR");
            m_N1MM_UDP_XMTR.Port = 12060;
            m_N1MM_UDP_XMTR.Port = Convert.ToInt32(Globals.ConfigFile.GetParameter(C_NetworkSection, "N1MM.UDP.TX.PORT.RIG"));

        }

        /// <summary>
        /// Handles each N1MM datagram: the text is parsed as XML, and the case-sensitive root name
        /// decides where it goes. RadioInfo is kept in m_N1MM_RADIO when CK_N1MM_RigInfo is
        /// checked, appinfo is always kept in m_N1MM_AppInfo, and contactinfo is queued in
        /// m_N1MM_QSO_Queue when CK_N1MM_LogQSOs is checked; any other root is dropped. Each kept
        /// packet can be echoed by Display_UDP_Packet. The method always returns 0.
        /// </summary>
        private int Receive_N1MM_Data(string theData)
        {
            /*
                <?xml version="1.0" encoding="utf-8"?>
                <RadioInfo>
                  <app>Rotor21.exe</app>
                  <StationName>WorkStation</StationName>
                  <RadioNr>1</RadioNr>
                  <Freq>704015</Freq>
                  <TXFreq>704015</TXFreq>
                  <Mode>USB</Mode>
                  <IsRunning>False</IsRunning>
                  <FocusRadioNr>1</FocusRadioNr>
                  <RadioName>Kenwood TS-440 on COM1</RadioName>
                  <IsStereo>False</IsStereo>
                  <IC-7851RadioNr>0</IC-7851RadioNr>
                  <RadioType />
                </RadioInfo>
            */

            // Convert data to XmlDocument format
            XmlDocument myXmlDocument = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities named in the
            // packet.
            myXmlDocument.XmlResolver = null;
            try
            {
                myXmlDocument.LoadXml(theData);
            }
            catch
            {
                // Malformed text leaves the document null, so the packet is dropped without any
                // message.
                myXmlDocument = null;
            }

            // Process the XmlDocument
            if (myXmlDocument != null)
            {
                XmlElement myRootXmlElement = myXmlDocument.DocumentElement;
                switch (myRootXmlElement.Name)
                {
                    case "RadioInfo":
                        if (CK_N1MM_RigInfo.Checked)
                        {
                            if (CK_Display_UDP_Packets.Checked) Display_UDP_Packet(theData);
                            m_N1MM_RADIO = myXmlDocument;
                        }
                        break;
                    case "appinfo":
                        if (CK_Display_UDP_Packets.Checked) Display_UDP_Packet(theData);
                        m_N1MM_AppInfo = myXmlDocument;
                        break;
                    case "contactinfo":
                        if (CK_N1MM_LogQSOs.Checked)
                        {
                            if (CK_Display_UDP_Packets.Checked) Display_UDP_Packet(theData);
                            // Queued documents are kept in arrival order for later logging;
                            // Log_QSO takes one by reference.
                            m_N1MM_QSO_Queue.Enqueue(myXmlDocument);
                        }
                        break;
                    default:
                        break;
                }
            }
            return 0;
        }

        private void Capture_N1MM_AppInfo(ref XmlDocument theXmlDocument)
        {
            if (theXmlDocument == null)
            {
                /*
                <?xml version="1.0" encoding="utf-8"?>
                <appinfo>
                  <app>N1MM</app>
                  <version>1.0.6435.25143</version>
                </appinfo>
                */
            }
        }

        #region TMR_FLDIGI_Polling
        /// <summary>
        /// DoWork handler: runs the FLDIGI poll on the background worker's thread instead of the UI
        /// thread.
        /// </summary>
        private void Handle_TMR_FLDIGI_Polling_Multithread(object sender, DoWorkEventArgs e)
        {
            Handle_TMR_FLDIGI_Polling();
        }

        private void Finish_TMR_FLDIGI_Polling_Multithread(object sender, RunWorkerCompletedEventArgs e)
        {
            // The timer is switched back on only here, after the background poll has finished.
            TMR_FLDIGI_Polling.Enabled = true;
        }
        /// <summary>
        /// Builds a fresh FLDIGI_XCVR_Info document on each poll. When CK_FLDIGI_RigInfo is
        /// unchecked, or Fldigi_Name returns an empty name, the document holds only its root
        /// element. An empty name slows polling to 2000 ms, and a non-empty name sets 100 ms and
        /// adds CAT source, frequency source, emission mode, modem name and frequencies.
        /// </summary>
        private void Handle_TMR_FLDIGI_Polling()
        {
            string modemName;
            double freqInMHz;

            // Create XmlDocument
            XmlDocument myXmlDocument = DRADAVAN.XML.XML_CreateDocument("FLDIGI_XCVR_Info", "");
            XmlElement myRootXmlElement = myXmlDocument.DocumentElement;
            XmlElement myXmlElement;

            if (CK_FLDIGI_RigInfo.Checked)
            {
                modemName = m_FLDIGI.Fldigi_Name();
                bool myTimerEnabled;
                if (!(modemName.Length > 0))
                {
                    TMR_FLDIGI_Polling.Interval = 2000;
                    myTimerEnabled = TMR_FLDIGI_Polling.Enabled;
                }
                else
                {
                    TMR_FLDIGI_Polling.Interval = 100;
                    myTimerEnabled = TMR_FLDIGI_Polling.Enabled;

                    // CAT Source
                    myXmlElement = myXmlDocument.CreateElement("CAT_Source");
                    myXmlElement.InnerText = "FLDIGI";
                    myRootXmlElement.AppendChild(myXmlElement);

                    // Frequency Source
                    myXmlElement = myXmlDocument.CreateElement("FrequencySource");
                    myXmlElement.InnerText = "FLDIGI";
                    myRootXmlElement.AppendChild(myXmlElement);

                    // EmissionMode
                    string emissionMode = m_FLDIGI.Rig_Get_Mode();
                    myXmlElement = myXmlDocument.CreateElement("EmissionMode");
                    myXmlElement.InnerText = emissionMode;
                    myRootXmlElement.AppendChild(myXmlElement);

                    // FLDIGI_Modem
                    string modemMode = m_FLDIGI.Modem_Get_Name();
                    myXmlElement = myXmlDocument.CreateElement("FLDIGI_Modem");
                    myXmlElement.InnerText = modemMode;
                    myRootXmlElement.AppendChild(myXmlElement);

                    // TX_FrequencyHz
                    freqInMHz = m_FLDIGI.Main_Get_Frequency();
                    myXmlElement = myXmlDocument.CreateElement("TX_FrequencyHz");
                    myXmlElement.InnerText = freqInMHz.ToString();
                    myRootXmlElement.AppendChild(myXmlElement);

                    // RX_FrequencyHz
                    myXmlElement = myXmlDocument.CreateElement("RX_FrequencyHz");
                    myXmlElement.InnerText = freqInMHz.ToString();
                    myRootXmlElement.AppendChild(myXmlElement);
                }
            }
            // Replaced on every poll, even with an empty root, so readers of m_FLDIGI_RADIO always
            // get the latest result.
            m_FLDIGI_RADIO = myXmlDocument;
        }

        /// <summary>
        /// Logs one N1MM contact document. Nothing happens unless the form is open, m_DataSet
        /// exists and m_DatabaseFilename is non-empty. The steps then run in order: AddNewQSO adds
        /// a row, Decode_N1MM_QSO fills it from the XML, optional NOAA and QRZ lookups add data,
        /// Save_QSO stores the row, and SaveDB writes the DataSet to the file. Station status and
        /// any database error are shown at the end.
        /// </summary>
        private void Log_QSO(ref XmlDocument theXmlDocument)
        {
            string log_QSO_Status = "";
            string logQSO_Status = "";
            string logQSO_Response = "";
            string station_Status = "";
            string station_Response = "";
            string dbResponse = "";

            // Only log if logging is ON and Database is OPENed
            if (!m_OPEN_Mode) return;
            if (m_DataSet == null) return;
            if (!(m_DatabaseFilename.Length > 0)) return;

            // Add new row
            AddNewQSO(ref logQSO_Response, ref m_DataSet);

            // (Re)capture the new DataRow
            DataTable myDataTable = m_DataSet.Tables[0];
            DataRow myDataRow;
            // The new row is taken to be the last one in the first table, right after AddNewQSO.
            int n = myDataTable.Rows.Count - 1;
            myDataRow = myDataTable.Rows[n];

            // Decode the N1MM.RIG incoming XmlDocument and populate the DataRow
            Decode_N1MM_QSO(ref theXmlDocument);

            // Populate current NOAA solar conditions
            if (CK_N1MM_NOAA.Checked)
            {
                PopulatePropagation(ref station_Status, ref dbResponse);
            }
            // Populate Callsign QTH info from external database
            if (CK_N1MM_QRZ.Checked)
            {
                Populate_QTH(ref station_Status, ref station_Response);
            }
            // Add/save the new DataRow
            Save_QSO(ref logQSO_Response);

            // Save the DataSet to the database
            DatabaseError myErrorCode;
            myErrorCode = SaveDB(ref logQSO_Response, ref m_DataSet, m_DatabaseFilename);
            // The error name is recorded only when SaveDB does not return OK; on success the
            // status stays empty.
            if (myErrorCode != DatabaseError.OK) log_QSO_Status = myErrorCode.ToString();

            // Display error information
            dbResponse = logQSO_Status + station_Response + log_QSO_Status;

            // The error text is the station lookup response followed by the database error name,
            // or empty when both succeed.
            DisplayStatusError(station_Status, dbResponse);

            // Nulls the caller's reference so the same document is not logged a second time
            // through that variable.
            theXmlDocument = null;
        }
        #endregion
    }
}
