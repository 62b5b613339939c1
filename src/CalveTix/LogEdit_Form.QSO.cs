using System;
using System.Data;
using System.Windows.Forms;

using DRADAVAN;

namespace CalveTix
{
    public partial class LogEdit_Form : BasicApp
    {
        #region QSO Record Handling
        /// <summary>
        /// The new row is added to Rows at once, so it is the last row of the first table when this
        /// returns. Its key is one above the largest key, the same rule the save uses.
        /// </summary>
        private void AddNewQSO(ref string theResult, ref DataSet theDataSet)
        {
            DataTable myDataTable = theDataSet.Tables[0];
            int myKeyIndex = myDataTable.PrimaryKey[0].Ordinal;

            DataRow myDataRow = myDataTable.NewRow();
            myDataRow[myKeyIndex] = Adapter.CalculateAutoNumberPrimaryKey(ref myDataTable, myKeyIndex) + 1;
            myDataTable.Rows.Add(myDataRow);
            m_BindingSource.MoveLast();
            theResult += String.Format("QSO Added, Row={0}\r\n", myDataTable.Rows.Count - 1);

            // Signal That A Record Is Being Added, then edit it as B_Edit_QSO does
            m_RecordAdded = true;
            m_EDIT_Mode = true;
            PerformEditViewMode();
            EnableControls();
        }

        /// <summary>
        /// Commits the current record into the DataSet only; SaveDB writes the file. After a
        /// navigator delete there is no current edit, and only the CHANGED mark is needed.
        /// </summary>
        private void Save_QSO(ref string theResult)
        {
            this.ValidateChildren();
            m_BindingSource.EndEdit();
            theResult += "QSO Saved\r\n";

            m_RecordAdded = false;
            m_DIRTY_Mode = true;
            PerformDirtyCleanMode();
            m_EDIT_Mode = false;
            PerformEditViewMode();
            EnableControls();
        }

        /// <summary>
        /// The one-record twin of Undo_DB. VIEW mode is set first, so the field handlers that fire
        /// while the row is dropped or restored write nothing into the record then shown.
        /// </summary>
        private void Undo_QSO(ref string theResult)
        {
            bool isRecordAdded = m_RecordAdded;
            m_EDIT_Mode = false;
            m_RecordAdded = false;

            m_BindingSource.CancelEdit();
            DataRowView myDataRowView = (DataRowView)m_BindingSource.Current;
            if (myDataRowView != null)
            {
                // A row just added is dropped, a Modified row goes back to its values in the log
                // file. A row added earlier and not yet in the file keeps its place.
                DataRow myDataRow = myDataRowView.Row;
                myDataRow.CancelEdit();
                // The record before a dropped row is shown first, so the grid never points past its rows
                if (isRecordAdded) m_BindingSource.MovePrevious();
                if (isRecordAdded || myDataRow.RowState == DataRowState.Modified) myDataRow.RejectChanges();
            }
            // The fields are read again from the record; Mono does not refresh them on RejectChanges
            m_BindingSource.ResetBindings(false);
            theResult += "QSO Changes Undone\r\n";

            PerformEditViewMode();
            EnableControls();
        }

        /// <summary>
        /// Fills the QSO from the clock, my station table, the rig, and the callsign (HAM) or the
        /// MARS options. The time is left alone in QSL mode, where it comes from the card. The rig
        /// fields are taken only when a CAT source has given a frequency.
        /// </summary>
        private void PerformAutoFill(ref string theStatus, ref string theError)
        {
            string myStationResult = "";
            string myError = "";

            if (!m_QSL_Mode) Set_NOW_ON_and_OFF();

            DatabaseError myDatabaseError = PopulateStationInformation(ref myStationResult);
            if (myDatabaseError != DatabaseError.OK) theError += Database.DatabaseError_Message(myDatabaseError);

            if (m_XCVR_TX_FrequencyHz > 0) GrabTransceiverFrequencyAndMode();
            if (m_XCVR_FLDIGI_Modem.Length > 0) Grab_FLDIGI_DigitalMode();
            SetDefaultSignalReport();

            if (m_MARS_Mode) Apply_MARS_QSO_Options();
            else if (COL_CALL.Text.Length > 0) GetMasterPrefix(ref theStatus, ref myError, COL_CALL.Text);
            theError += myError;

            this.ValidateChildren();
        }
        #endregion

        #region Frequency and Band Field Handlers
        /// <summary>
        /// Empty or non-numeric text gives false, so a cleared field changes nothing.
        /// </summary>
        private static bool TryGetFrequency(string theText, double theScale, out long theFrequencyHz)
        {
            double myValue;
            bool isNumber = Double.TryParse(theText, out myValue);
            theFrequencyHz = (long)Math.Round(myValue * theScale);
            return isNumber;
        }

        /// <summary>
        /// True once for text the user has typed in EDIT mode. Leave also fires for a field the
        /// user only passed through, and then nothing is applied.
        /// </summary>
        private bool IsTypedInEditMode(TextBox theTextBox)
        {
            bool isTyped = m_EDIT_Mode && theTextBox.Modified;
            theTextBox.Modified = false;
            return isTyped && theTextBox.Text.Length > 0;
        }

        /// <summary>
        /// Hz gives MHz and the band. MHz is the same value in other units, so it follows the Hz
        /// field in any mode, also when emptied; the band comes from the band plan and is written
        /// only in EDIT mode, so browsing never changes a stored band.
        /// </summary>
        private void Apply_Frequency_Hz(TextBox theFreqHz, TextBox theFreqMHz, TextBox theBand)
        {
            long myFrequencyHz;
            if (!(theFreqHz.Text.Length > 0)) theFreqMHz.Text = "";
            if (!TryGetFrequency(theFreqHz.Text, 1, out myFrequencyHz)) return;

            theFreqMHz.Text = (myFrequencyHz / 1e6).ToString("F6");
            if (!m_EDIT_Mode) return;
            theBand.Text = ConvertFrequencyToBand(myFrequencyHz);
            // COL_BAND_1 mirrors COL_BAND on another tab, so the two must stay assigned together.
            COL_BAND_1.Text = COL_BAND.Text;
        }

        /// <summary>
        /// Typed MHz gives Hz; the Hz field's TextChanged handler then gives the band. The fields
        /// reach the record when Save_QSO validates them.
        /// </summary>
        private void Apply_Frequency_MHz(TextBox theFreqMHz, TextBox theFreqHz)
        {
            long myFrequencyHz;
            if (!IsTypedInEditMode(theFreqMHz)) return;
            if (!TryGetFrequency(theFreqMHz.Text, 1e6, out myFrequencyHz)) return;

            theFreqHz.Text = myFrequencyHz.ToString("F0");
        }

        /// <summary>
        /// A typed band or MARS designator gives the dial frequency, as in Set_XCVR. The designator
        /// is put back after the frequency handler has worked out its own band. Returns the dial
        /// mode, or "" when nothing was applied.
        /// </summary>
        private string Apply_Band(TextBox theBand, TextBox theFreqHz)
        {
            string empty = "";
            string myBand = theBand.Text;
            long myFrequencyHz;
            if (!IsTypedInEditMode(theBand)) return "";
            if (!TryGetFrequency(LogManager.GetDialFrequency(ref empty, myBand), 1, out myFrequencyHz)) return "";

            theFreqHz.Text = myFrequencyHz.ToString("F0");
            theBand.Text = myBand;
            COL_BAND_1.Text = COL_BAND.Text;
            return LogManager.GetDialMode(ref empty, myBand);
        }

        private void COL_FREQ_ApplyChanges()
        {
            Apply_Frequency_Hz(COL_FREQ, COL_FREQ_MHZ, COL_BAND);
        }

        private void COL_FREQ_RX_ApplyChanges()
        {
            Apply_Frequency_Hz(COL_FREQ_RX, COL_FREQ_RX_MHZ, COL_BAND_RX);
        }

        private void Apply_COL_FREQ_MHZ_ApplyChanges()
        {
            Apply_Frequency_MHz(COL_FREQ_MHZ, COL_FREQ);
        }

        private void COL_FREQ_RX_MHZ_ApplyChanges()
        {
            Apply_Frequency_MHz(COL_FREQ_RX_MHZ, COL_FREQ_RX);
        }

        /// <summary>
        /// The dial mode is a rig emission, so it sets the mode fields the way
        /// GrabTransceiverFrequencyAndMode does.
        /// </summary>
        private void COL_BAND_ApplyChanges()
        {
            string myMode = Apply_Band(COL_BAND, COL_FREQ);
            if (myMode.Length > 0)
            {
                COL_MODE.Text = ConvertEmissionToMode(myMode);
                COL_USER_DEFINED_1.Text = ConvertEmissionToSubMode(myMode);
                COL_USER_DEFINED_0.Text = ConvertEmissionToModeGroup(myMode);
            }
        }

        private void COL_BAND_RX_ApplyChanges()
        {
            Apply_Band(COL_BAND_RX, COL_FREQ_RX);
        }
        #endregion

        #region Station Callsign
        /// <summary>
        /// The log file is chosen by the callsign key, so the callsign is taken only while no log is
        /// open (the field is read-only then, but Leave still fires).
        /// </summary>
        private void UpdateCurrentCallsign()
        {
            if (m_OPEN_Mode) return;

            m_StationCallsign = COL_STATION_CALLSIGN.Text;
            if (m_MARS_Mode) Globals.ConfigFile.SetParameter("BehaviorModes", "Current_MARS_Callsign", m_StationCallsign);
            else             Globals.ConfigFile.SetParameter("BehaviorModes", "Current_HAM_Callsign", m_StationCallsign);

            ShowCurrentDatabaseFilename();
        }
        #endregion

        #region Search Result Formatting
        // One layout for the heading and the QSO lines keeps the columns aligned in T_QueryDisplay.
        private const string c_QSO_InfoFormat = "{0,-19:yyyy-MM-dd HH:mm:ss} {1,-6} {2,10} {3,-8} {4,-5} {5,-5} {6}\r\n";

        private string Make_QSO_Heading()
        {
            return string.Format(c_QSO_InfoFormat, "Time ON", "Band", "Freq Hz", "Mode", "Sent", "Rcvd", "Comment");
        }

        private string Get_QSO_Info(DataRow theDataRow)
        {
            return string.Format(c_QSO_InfoFormat, theDataRow["COL_TIME_ON"], theDataRow["COL_BAND"], theDataRow["COL_FREQ"],
                theDataRow["COL_MODE"], theDataRow["COL_RST_SENT"], theDataRow["COL_RST_RCVD"], theDataRow["COL_COMMENT"]);
        }
        #endregion
    }
}
