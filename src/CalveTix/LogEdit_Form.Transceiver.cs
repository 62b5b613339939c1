/*
 * Fills a log-entry form with data from radio-control sources and a station database. Rig status
 * arrives as N1MM XML or as cached m_XCVR_ fields. It is shown in the T_XCVR_ labels and copied on
 * demand into COL_ log fields, where rig emission or FLDIGI modem names become mode, submode and
 * mode group through tables in an emission database named in the config. Other methods pull
 * contact details from FLDIGI, read a Winlink session transcript, send a frequency or mode to
 * FLDIGI, and load station information for the contact time. Grab_FLDIGI and
 * PopulateStationInformation switch TAB_Control pages to fill fields on other pages and then
 * reselect the page that was showing, and the methods that copy rig data into log fields call
 * ValidateChildren once they have written them.
 */
namespace CalveTix
{
    using System;
    using System.IO;
    using System.Data;
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.Xml;

    using System.Text.RegularExpressions;

    using DRADAVAN;

    public partial class LogEdit_Form : BasicApp 
    {
        /// <summary>
        /// Reads Freq, TXFreq and Mode from an N1MM rig-status XML document into the cached
        /// transceiver state and echoes them to T_Display. Each frequency text is turned into Hz by
        /// appending "0", which multiplies it by ten: Freq "1407400" becomes 14074000. Missing
        /// elements become "" through NullToEmpty, and each group of fields is overwritten only
        /// when its own source value is non-empty, so a mode-only message keeps the old
        /// frequencies.
        /// </summary>
        private void Capture_N1MM_RigStatus(ref System.Xml.XmlDocument theXmlDocument)
        {   
            string theFrequency = XML.NullToEmpty(XML.XML_GetDescendantValue(ref theXmlDocument, "Freq"   , false));
            string theTXFrequency = XML.NullToEmpty(XML.XML_GetDescendantValue(ref theXmlDocument, "TXFreq", false));
            string theEmissionMode= XML.NullToEmpty(XML.XML_GetDescendantValue(ref theXmlDocument, "Mode"   , false));
            string theSource = "N1MM";            
            T_Display.Text += String.Format("Mode={0}, Freq={1}, Source={2}\r\n", theEmissionMode, theFrequency, theSource);

            // Clear the Status of the CAT before writing new value
            if (theFrequency.Length > 0)
            {
                // If Freq is present but TXFreq is empty, this parses "0" and the TX frequency
                // becomes 0; a non-numeric value throws FormatException out of this method.
                m_XCVR_TX_FrequencyHz = Convert.ToInt64(theTXFrequency + "0");
                m_XCVR_RX_FrequencyHz = Convert.ToInt64(theFrequency   + "0");
                m_XCVR_CAT_Source = "N1MM";
                // Setting N1MM as the source also clears the modem, meter and memory values, so
                // readings left by an earlier source are not shown next to N1MM data.
                m_XCVR_FLDIGI_Modem = "";
                m_XCVR_FrequencySource = "N1MM";
                m_XCVR_SignalLevel = 0.0f;
                m_XCVR_MaximumSignalLevel = 0.0f;
                m_XCVR_MemoryNR = "";
            }
            // Clear the Status of the CAT before writing new value
            if (theEmissionMode.Length > 0)
            {
                // The same reset is repeated here so that a mode-only update also clears the modem
                // and meter values; the frequency fields are left as they were.
                m_XCVR_CAT_Source = "N1MM";
                m_XCVR_EmissionMode = theEmissionMode;
                m_XCVR_FLDIGI_Modem = "";
                m_XCVR_FrequencySource = "N1MM";
                m_XCVR_SignalLevel = 0.0f;
                m_XCVR_MaximumSignalLevel = 0.0f;
                m_XCVR_MemoryNR = "";
            }
        }
        /// <summary>
        /// Shows the cached m_XCVR_ state in the T_XCVR_ display fields. Frequencies pass through
        /// Convert_HZ_to_MultiDotFrequency, so a zero frequency displays as blank. The meter shows
        /// the current level, not the maximum that GrabSignalLevel uses for reports.
        /// </summary>
        private void DisplayTransceiverInfo()
        {
            T_XCVR_TX_FREQ         .Text = Convert_HZ_to_MultiDotFrequency(m_XCVR_TX_FrequencyHz);
            T_XCVR_FreqSource      .Text = m_XCVR_FrequencySource;
            T_XCVR_MemoryNR        .Text = m_XCVR_MemoryNR;
            T_XCVR_MemoryName      .Text = m_XCVR_MemoryName;
            T_XCVR_CAT_Source      .Text = m_XCVR_CAT_Source;
            T_XCVR_RX_FREQ         .Text = Convert_HZ_to_MultiDotFrequency(m_XCVR_RX_FrequencyHz);
            T_XCVR_EmissionMode    .Text = m_XCVR_EmissionMode;
            T_XCVR_FLDIGI_Modem    .Text = m_XCVR_FLDIGI_Modem;
            T_XCVR_SignalLevel     .Text = Convert_DB_to_S_Meter(m_XCVR_SignalLevel);
        }
        /// <summary>
        /// Copies the cached rig frequencies into the log fields as whole Hz and as MHz with six
        /// decimals (14074000 gives "14074000" and "14.074000"). It derives the TX and RX bands
        /// separately and looks up mode, submode and mode group from the rig emission name.
        /// COL_USER_DEFINED_0 receives the mode group, which SetDefaultSignalReport and
        /// GrabSignalLevel later switch on.
        /// </summary>
        private void GrabTransceiverFrequencyAndMode()
        {
            COL_FREQ               .Text = m_XCVR_TX_FrequencyHz.ToString("F0");
            // Dividing by 1e6 gives a double, and "F6" formatting uses the current culture's
            // decimal separator.
            COL_FREQ_MHZ           .Text = (m_XCVR_TX_FrequencyHz / 1e6).ToString("F6");
            COL_FREQ_RX            .Text = m_XCVR_RX_FrequencyHz.ToString("F0");
            COL_FREQ_RX_MHZ        .Text = (m_XCVR_RX_FrequencyHz / 1e6).ToString("F6");

            COL_BAND               .Text = ConvertFrequencyToBand(m_XCVR_TX_FrequencyHz);
            COL_BAND_1             .Text = COL_BAND.Text;
            COL_BAND_RX            .Text = ConvertFrequencyToBand(m_XCVR_RX_FrequencyHz);
            COL_MODE               .Text = ConvertEmissionToMode (m_XCVR_EmissionMode  );
            COL_USER_DEFINED_1     .Text = ConvertEmissionToSubMode(m_XCVR_EmissionMode  );
            COL_USER_DEFINED_0     .Text = ConvertEmissionToModeGroup (m_XCVR_EmissionMode  );
            // Runs once every field has been written, so the validation handlers of the child
            // controls see the complete new set of values together.
            ValidateChildren();
        }
        /// <summary>
        /// Makes the RX frequency, MHz and band fields equal to the TX ones. It copies the text
        /// already in COL_FREQ, COL_FREQ_MHZ and COL_BAND, not the cached rig state, so those
        /// fields must be filled before this is called.
        /// </summary>
        private void GrabTransceiverFrequencyAndModeSplit()
        {
            COL_FREQ_RX            .Text = COL_FREQ       .Text ;
            COL_FREQ_RX_MHZ        .Text = COL_FREQ_MHZ   .Text ;
            COL_BAND_RX            .Text = COL_BAND       .Text ;
            ValidateChildren();
        }
        /// <summary>
        /// Overwrites the three mode fields from the FLDIGI modem name through the
        /// FLDIGI_ModemTable lookups. Frequencies are untouched, and when this runs after
        /// GrabTransceiverFrequencyAndMode its values replace the emission-based ones.
        /// </summary>
        private void Grab_FLDIGI_DigitalMode()
        {   
            COL_MODE               .Text = ConvertModemToMode (m_XCVR_FLDIGI_Modem);
            COL_USER_DEFINED_1     .Text = ConvertModemToSubMode(m_XCVR_FLDIGI_Modem);
            COL_USER_DEFINED_0     .Text = ConvertModemToModeGroup(m_XCVR_FLDIGI_Modem);
            ValidateChildren();
        }
        /// <summary>
        /// Builds the sent report from the highest signal level kept, turned into an S-meter
        /// string. In the CW mode group the S digit becomes the middle of a three-digit report: -10
        /// dB gives "S6" and so "569", and +20 dB gives "S9+20" and so "599+20". In other groups
        /// the leading "S" is replaced by "5", so "S6" gives "56".
        /// </summary>
        private void GrabSignalLevel()
        {    
            string theS_MeterValue = Convert_DB_to_S_Meter(m_XCVR_MaximumSignalLevel);            
            if (COL_USER_DEFINED_0.Text == "CW")
            COL_RST_SENT.Text = "5" + theS_MeterValue.Substring(1,1) + "9" + theS_MeterValue.Substring(2);  // 5nn replaced with Sn
            else
            COL_RST_SENT.Text = "5" + theS_MeterValue.Substring(1); // 59 replaced with Sn
            ValidateChildren();
        }        
        /// <summary>
        /// Sets the kept maximum to -100 dB, far below the -25 dB threshold, so it reads as "S0" in
        /// Convert_DB_to_S_Meter.
        /// </summary>
        private void ResetSignalLevel()
        {    
            m_XCVR_MaximumSignalLevel = -100;
        }
        /// <summary>
        /// Maps a level in dB, where 0 stands for S9, to an S-meter string by testing thresholds
        /// from high to low, so the first true test wins. At or above 0 it gives S9 plus a step: 30
        /// gives "S9+30", and 2.5 gives plain "S9" because every test is strict. Below 0 each S
        /// unit spans two to five dB: -10 fails "&gt; -9", passes "&gt; -12" and gives "S6".
        /// Anything at or below -25 gives "S0".
        /// </summary>
        private static string Convert_DB_to_S_Meter(double theSignalLevel)
        {
            string theResult;
            if (theSignalLevel >= 0)
            {
                     if (theSignalLevel > 60) theResult = "S9+60";
                else if (theSignalLevel > 55) theResult = "S9+60";
                else if (theSignalLevel > 45) theResult = "S9+50";
                else if (theSignalLevel > 35) theResult = "S9+40";
                else if (theSignalLevel > 25) theResult = "S9+30";
                else if (theSignalLevel > 22.5) theResult = "S9+25";
                else if (theSignalLevel > 17.5) theResult = "S9+20";
                else if (theSignalLevel > 12.5) theResult = "S9+15";
                else if (theSignalLevel > 12.5) theResult = "S9+15";
                else if (theSignalLevel > 7.5) theResult = "S9+10";
                else if (theSignalLevel > 2.5) theResult = "S9+5";
                else theResult = "S9";
            }
            else if (theSignalLevel > 0) theResult = "S9+" + theSignalLevel.ToString("F0");
            else if (theSignalLevel > -5) theResult = "S8";
            else if (theSignalLevel > -9) theResult = "S7";
            else if (theSignalLevel > -12) theResult = "S6";
            else if (theSignalLevel > -15) theResult = "S5";
            else if (theSignalLevel > -18) theResult = "S4";
            else if (theSignalLevel > -21) theResult = "S3";
            else if (theSignalLevel > -23) theResult = "S2";
            else if (theSignalLevel > -25) theResult = "S1";
            else theResult = "S0";
            return theResult;
        }
        /// <summary>
        /// Formats a Hz value as groups of three digits separated by dots, working from the right:
        /// 14074000 becomes "14.074.000" and 7040 becomes "7.040". Each pass cuts the last three
        /// digits off theWorking and puts them in front of the result, and the final group of one
        /// to three digits ends the loop. A value of 0 yields "", so an unset frequency shows
        /// blank.
        /// </summary>
        private static string Convert_HZ_to_MultiDotFrequency(long theFrequencyHz)
        {
            string theResult;
            string theWorking = theFrequencyHz.ToString();
            theResult = "";
            while (true)
            {
                int theLength;
                if ((theLength = theWorking.Length) > 3)
                {
                    // The first group taken has no dot after it; every later group is joined to
                    // the text already built with a dot between them.
                    if (!(theResult.Length > 0))
                    theResult = theWorking.Substring(theLength - 3);
                    else
                    theResult = theWorking.Substring(theLength - 3) + "." + theResult;
                    theWorking = theWorking.Substring(0, theLength - 3);
                }
                else
                {
                    if (theResult.Length > 0) theResult = theWorking + "." + theResult;
                    else                      theResult +=  theWorking;
                    break;
                }
            }
            if (theResult == "0") theResult = "";
            return theResult;
        }
        /// <summary>
        /// Turns a raw meter reading into dB relative to S9, with 15 counted as S9. Steps above 15
        /// are worth 4 dB and steps below are worth 2 dB: 20 gives +20 and 10 gives -10, which
        /// Convert_DB_to_S_Meter shows as "S9+20" and "S6". A non-numeric string throws from
        /// Convert.ToInt32.
        /// </summary>
        private double SMeterCalibration(string theyRawSMeterReading)
        {
            double theResult;
            int theCorrectedSMeterReading = Convert.ToInt32(theyRawSMeterReading);
            int theS9SMeterReading = 15;
            int theOffset = theCorrectedSMeterReading - theS9SMeterReading;
            double theMultiplier = (theOffset >= 0)? 4 : 2; // Unit is dB
            theResult = theOffset * theMultiplier;
            return theResult;
        }
        /// <summary>
        /// Presets both reports from the mode group in COL_USER_DEFINED_0: "59" for PHONE, "599"
        /// for DATA, IMAGE and CW, and blanks for any other group, including an empty one. The
        /// string cases are matched case-sensitively.
        /// </summary>
        private void SetDefaultSignalReport()
        {               
            switch(COL_USER_DEFINED_0.Text)
            {
            default:
                                           COL_RST_RCVD.Text = "";     
                                           COL_RST_SENT.Text = "";     
                break;
            case "PHONE":                  COL_RST_RCVD.Text = "59";   
                                           COL_RST_SENT.Text = "59";  
                break;
            case "DATA":                   COL_RST_RCVD.Text = "599";   
                                           COL_RST_SENT.Text = "599";    
                break;
            case "IMAGE":                  COL_RST_RCVD.Text = "599";  
                                           COL_RST_SENT.Text = "599";   
                break;
            case "CW":                     COL_RST_RCVD.Text = "599";  
                                           COL_RST_SENT.Text = "599";   
                break;
            }
        }
        /// <summary>
        /// Gets the band name from LogManager.GetFrequencyDesignator and returns that call's return
        /// value; the string passed by reference is not used afterwards.
        /// </summary>
        private static string ConvertFrequencyToBand(long theFrequencyHz)
        {   
            string theResult = ""; 
            string theOutputString = LogManager.GetFrequencyDesignator(ref theResult, theFrequencyHz);
            return theOutputString;
        }
        /// <summary>
        /// Returns the Mode column of the row whose RigEmission equals the given name. The row is
        /// looked up in the TransceiverEmissionTable of the EmissionDatabase, and both names come
        /// from the Files group of the config. The SubMode and ModeGroup versions below differ only
        /// in the column returned.
        /// </summary>
        private static string ConvertEmissionToMode(string theTransceiverEmissionMode)
        {   
            string theResult = "";

            // The database path is the config directory, a backslash, then the configured file
            // name.
            string theDatabaseFile  = Globals.ConfigFileDirectory + "\\" + Globals.ConfigFile.GetParameter("Files", "EmissionDatabase"    ); 
            string theTable         =                                           Globals.ConfigFile.GetParameter("Files", "TransceiverEmissionTable");
            string theSelectColumn  = "RigEmission";
            string theSelectValue   = theTransceiverEmissionMode;
            string theReturnColumn  = "Mode";
            theResult = Adapter.Get_Value_From_Database(theDatabaseFile, theTable, theSelectColumn, theSelectValue, theReturnColumn);
            return theResult;
        }
        /// <summary>
        /// Does the same Mode lookup by building the SQL query itself. A null name becomes "" and
        /// single quotes are doubled, so a name containing an apostrophe stays inside the string
        /// literal; the table name goes in as configured. Any failed step (load error, no table, no
        /// row, no Mode column) returns "", and when several rows match only the first is used.
        /// </summary>
        private static string ConvertEmissionToModeY(string theTransceiverEmissionMode)
        {   
            string theResult = "";

            DatabaseError theErrorCode = DatabaseError.OK;   
            DataSet       theDataSet   = new DataSet();                         // Your database contents are loaded into this dataset so they can be accessed
            string        theErrorMsg = "";

            string theDatabaseFile       = Globals.ConfigFileDirectory + Globals.ConfigFile.GetParameter("Files", "EmissionDatabase"    );
            string theTransceiverFileName=                               Globals.ConfigFile.GetParameter("Files", "TransceiverEmissionTable"); 
            string theQueryString = String.Format("SELECT * FROM {0} WHERE RigEmission = '{1}'", theTransceiverFileName, (theTransceiverEmissionMode ?? "").Replace("'", "''"));
            theErrorCode = Adapter.Load_DataSet_From_Database_Using_Query(ref theErrorMsg, ref theDataSet, theDatabaseFile, theQueryString);   // Load transceiver emission table
            if (theErrorCode != DatabaseError.OK) return theResult;                                       // Adapter failed to load the dataset...
            if (!(theDataSet.Tables.Count > 0)) return theResult;                                       // Despite the fact that no error was reported, something is wrong

            DataTable theTable = theDataSet.Tables[0];                                                  // Table 0 holds all the emission rows so far

            if (!(theTable.Rows.Count > 0)) return theResult;                                           // Check that there is in fact at least 1 row
            if (!(theTable.Columns.Contains("Mode"))) return theResult;                                    // Check that we have a 'Mode' column
            theResult = theTable.Rows[0]["Mode"].ToString();                                                // Return the value in column 'Mode' from row 0            
            return theResult;
            }
        /// <summary>
        /// Same lookup as ConvertEmissionToMode but returns the SubMode column, which
        /// GrabTransceiverFrequencyAndMode writes to COL_USER_DEFINED_1.
        /// </summary>
        private static string ConvertEmissionToSubMode(string theTransceiverEmissionMode)
        {   
            string theResult = "";
            
            string theDatabaseFile  = Globals.ConfigFileDirectory + "\\" + Globals.ConfigFile.GetParameter("Files", "EmissionDatabase"    ); 
            string theTable         =                                           Globals.ConfigFile.GetParameter("Files", "TransceiverEmissionTable");
            string theSelectColumn  = "RigEmission";
            string theSelectValue   = theTransceiverEmissionMode;
            string theReturnColumn  = "SubMode";
            theResult = Adapter.Get_Value_From_Database(theDatabaseFile, theTable, theSelectColumn, theSelectValue, theReturnColumn);
            return theResult;
        }    
        /// <summary>
        /// Query-built SubMode lookup with the same quoting and the same empty-string result on any
        /// failed step as ConvertEmissionToModeY.
        /// </summary>
        private static string ConvertEmissionToSubModeY(string theTransceiverEmissionMode)
        {   
            string theResult = "";

            DatabaseError theErrorCode = DatabaseError.OK;   
            DataSet       theDataSet   = new DataSet();                         // Your database contents are loaded into this dataset so they can be accessed
            string        theErrorMsg = "";

            string theDatabaseFile       = Globals.ConfigFileDirectory + Globals.ConfigFile.GetParameter("Files", "EmissionDatabase"    );
            string theTransceiverFileName=                               Globals.ConfigFile.GetParameter("Files", "TransceiverEmissionTable"); 
            string theQueryString = String.Format("SELECT * FROM {0} WHERE RigEmission = '{1}'", theTransceiverFileName, (theTransceiverEmissionMode ?? "").Replace("'", "''"));
            theErrorCode = Adapter.Load_DataSet_From_Database_Using_Query(ref theErrorMsg, ref theDataSet, theDatabaseFile, theQueryString);   // Load transceiver emission table
            if (theErrorCode != DatabaseError.OK) return theResult;                                       // Adapter failed to load the dataset...
            if (!(theDataSet.Tables.Count > 0)) return theResult;                                       // Despite the fact that no error was reported, something is wrong

            DataTable theTable = theDataSet.Tables[0];                                                  // Table 0 holds all the emission rows so far

            if (!(theTable.Rows.Count > 0)) return theResult;                                           // Check that there is in fact at least 1 row
            if (!(theTable.Columns.Contains("SubMode"))) return theResult;                                    // Check that we have a 'SubMode' column
            theResult = theTable.Rows[0]["SubMode"].ToString();                                                // Return the value in column 'SubMode' from row 0            
            return theResult;
            }

        /// <summary>
        /// Returns the ModeGroup column for a rig emission; GrabTransceiverFrequencyAndMode puts it
        /// in COL_USER_DEFINED_0, where it selects the report defaults and the CW report format.
        /// </summary>
        private static string ConvertEmissionToModeGroup(string theTransceiverEmissionMode)
        {   
            string theResult = "";
            
            string theDatabaseFile  = Globals.ConfigFileDirectory + "\\" + Globals.ConfigFile.GetParameter("Files", "EmissionDatabase"    ); 
            string theTable         =                                           Globals.ConfigFile.GetParameter("Files", "TransceiverEmissionTable");
            string theSelectColumn  = "RigEmission";
            string theSelectValue   = theTransceiverEmissionMode;
            string theReturnColumn  = "ModeGroup";
            theResult = Adapter.Get_Value_From_Database(theDatabaseFile, theTable, theSelectColumn, theSelectValue, theReturnColumn);
            return theResult;
        }    
        /// <summary>
        /// Query-built ModeGroup lookup following ConvertEmissionToModeY: first matching row only,
        /// "" on any failure.
        /// </summary>
        private static string ConvertEmissionToModeGroupY(string theTransceiverEmissionMode)
        {   
            string theResult = "";

            DatabaseError theErrorCode = DatabaseError.OK;   
            DataSet       theDataSet   = new DataSet();                         // Your database contents are loaded into this dataset so they can be accessed
            string        theErrorMsg = "";

            string theDatabaseFile       = Globals.ConfigFileDirectory + Globals.ConfigFile.GetParameter("Files", "EmissionDatabase"    );
            string theTransceiverFileName=                               Globals.ConfigFile.GetParameter("Files", "TransceiverEmissionTable"); 
            string theQueryString = String.Format("SELECT * FROM {0} WHERE RigEmission = '{1}'", theTransceiverFileName, (theTransceiverEmissionMode ?? "").Replace("'", "''"));
            theErrorCode = Adapter.Load_DataSet_From_Database_Using_Query(ref theErrorMsg, ref theDataSet, theDatabaseFile, theQueryString);   // Load transceiver emission table
            if (theErrorCode != DatabaseError.OK) return theResult;                                       // Adapter failed to load the dataset...
            if (!(theDataSet.Tables.Count > 0)) return theResult;                                       // Despite the fact that no error was reported, something is wrong

            DataTable theTable = theDataSet.Tables[0];                                                  // Table 0 holds all the emission rows so far

            if (!(theTable.Rows.Count > 0)) return theResult;                                           // Check that there is in fact at least 1 row
            if (!(theTable.Columns.Contains("ModeGroup"))) return theResult;                                    // Check that we have a 'ModeGroup' column
            theResult = theTable.Rows[0]["ModeGroup"].ToString();                                                // Return the value in column 'ModeGroup' from row 0            
            return theResult;
        }    

        /// <summary>
        /// Returns the Mode column for an FLDIGI modem name, matching on the FLDIGI_Modem column of
        /// the FLDIGI_ModemTable, which is read from the same EmissionDatabase setting as the rig
        /// emission table.
        /// </summary>
        private static string ConvertModemToMode(string theFLDIGI_DigitalMode)
        {   
            string theResult = "";

            string theDatabaseFile  = Globals.ConfigFileDirectory      + Globals.ConfigFile.GetParameter("Files", "EmissionDatabase"    ); 
            string theTable         =                                    Globals.ConfigFile.GetParameter("Files", "FLDIGI_ModemTable"      );
            string theSelectColumn  = "FLDIGI_Modem";
            string theSelectValue   = theFLDIGI_DigitalMode;
            string theReturnColumn  = "Mode";
            theResult = Adapter.Get_Value_From_Database(theDatabaseFile, theTable, theSelectColumn, theSelectValue, theReturnColumn);
            return theResult;
        }    
        /// <summary>
        /// Query-built version of the modem Mode lookup. A null modem name becomes "" and quotes
        /// are doubled, and it returns "" unless a row with a Mode column is found.
        /// </summary>
        private static string ConvertModemToModeY(string theFLDIGI_DigitalMode)
        {   
            string theResult = "";

            DatabaseError theErrorCode = DatabaseError.OK;   
            DataSet       theDataSet   = new DataSet();                         // Your database contents are loaded into this dataset so they can be accessed
            string        theErrorMsg = "";

            string theDatabaseFile  = Globals.ConfigFileDirectory + Globals.ConfigFile.GetParameter("Files", "EmissionDatabase"    );
            string theTransceiverFileName=                               Globals.ConfigFile.GetParameter("Files", "FLDIGI_ModemTable"); 
            string theQueryString = String.Format("SELECT * FROM {0} WHERE FLDIGI_Modem = '{1}'", theTransceiverFileName, (theFLDIGI_DigitalMode ?? "").Replace("'", "''"));
            theErrorCode = Adapter.Load_DataSet_From_Database_Using_Query(ref theErrorMsg, ref theDataSet, theDatabaseFile, theQueryString);   // Load modem table
            if (theErrorCode != DatabaseError.OK) return theResult;                                            // Adapter failed to load the dataset...
            if (!(theDataSet.Tables.Count > 0)) return theResult;                                            // Despite the fact that no error was reported, something is wrong

            DataTable theTable = theDataSet.Tables[0];                                                       // Table 0 holds all the modem rows so far

            if (!(theTable.Rows.Count > 0)) return theResult;                                                // Check that there is in fact at least 1 row
            if (!(theTable.Columns.Contains("Mode"))) return theResult;                                         // Check that we have a 'Mode' column
            theResult = theTable.Rows[0]["Mode"].ToString();                                                     // Return the value in column 'Mode' from row 0            
            return theResult;
        }
        /// <summary>
        /// Same modem lookup returning the SubMode column, which Grab_FLDIGI_DigitalMode writes to
        /// COL_USER_DEFINED_1.
        /// </summary>
        private static string ConvertModemToSubMode(string theFLDIGI_DigitalMode)
        {   
            string theResult = "";

            string theDatabaseFile  = Globals.ConfigFileDirectory      + Globals.ConfigFile.GetParameter("Files", "EmissionDatabase"    ); 
            string theTable         =                                    Globals.ConfigFile.GetParameter("Files", "FLDIGI_ModemTable"      );
            string theSelectColumn  = "FLDIGI_Modem";
            string theSelectValue   = theFLDIGI_DigitalMode;
            string theReturnColumn  = "SubMode";
            theResult = Adapter.Get_Value_From_Database(theDatabaseFile, theTable, theSelectColumn, theSelectValue, theReturnColumn);
            return theResult;
        }    
        /// <summary>
        /// Query-built modem SubMode lookup; the first matching row is used and "" is returned on
        /// any failed step.
        /// </summary>
        private static string ConvertModemToSubModeY(string theFLDIGI_DigitalMode)
        {   
            string theResult = "";

            DatabaseError theErrorCode = DatabaseError.OK;   
            DataSet       theDataSet   = new DataSet();                         // Your database contents are loaded into this dataset so they can be accessed
            string        theErrorMsg = "";

            string theDatabaseFile  = Globals.ConfigFileDirectory + Globals.ConfigFile.GetParameter("Files", "EmissionDatabase"    );
            string theTransceiverFileName=                               Globals.ConfigFile.GetParameter("Files", "FLDIGI_ModemTable"); 
            string theQueryString = String.Format("SELECT * FROM {0} WHERE FLDIGI_Modem = '{1}'", theTransceiverFileName, (theFLDIGI_DigitalMode ?? "").Replace("'", "''"));
            theErrorCode = Adapter.Load_DataSet_From_Database_Using_Query(ref theErrorMsg, ref theDataSet, theDatabaseFile, theQueryString);   // Load modem table
            if (theErrorCode != DatabaseError.OK) return theResult;                                       // Adapter failed to load the dataset...
            if (!(theDataSet.Tables.Count > 0)) return theResult;                                       // Despite the fact that no error was reported, something is wrong

            DataTable theTable = theDataSet.Tables[0];                                                  // Table 0 holds all the modem rows so far

            if (!(theTable.Rows.Count > 0)) return theResult;                                           // Check that there is in fact at least 1 row
            if (!(theTable.Columns.Contains("SubMode"))) return theResult;                                    // Check that we have a 'SubMode' column
            theResult = theTable.Rows[0]["SubMode"].ToString();                                                // Return the value in column 'SubMode' from row 0            
            return theResult;
            }

        /// <summary>
        /// Same modem lookup returning the ModeGroup column, which Grab_FLDIGI_DigitalMode writes
        /// to COL_USER_DEFINED_0.
        /// </summary>
        private static string ConvertModemToModeGroup(string theFLDIGI_DigitalMode)
        {   
            string theResult = "";

            string theDatabaseFile  = Globals.ConfigFileDirectory      + Globals.ConfigFile.GetParameter("Files", "EmissionDatabase"    ); 
            string theTable         =                                    Globals.ConfigFile.GetParameter("Files", "FLDIGI_ModemTable"      );
            string theSelectColumn  = "FLDIGI_Modem";
            string theSelectValue   = theFLDIGI_DigitalMode;
            string theReturnColumn  = "ModeGroup";
            theResult = Adapter.Get_Value_From_Database(theDatabaseFile, theTable, theSelectColumn, theSelectValue, theReturnColumn);
            return theResult;
        }    
        /// <summary>
        /// Query-built modem ModeGroup lookup with the same quoting and empty-string results as the
        /// other query-built lookups.
        /// </summary>
        private static string ConvertModemToModeGroupY(string theFLDIGI_DigitalMode)
        {   
            string theResult = "";

            DatabaseError theErrorCode = DatabaseError.OK;   
            DataSet       theDataSet   = new DataSet();                         // Your database contents are loaded into this dataset so they can be accessed
            string        theErrorMsg = "";

            string theDatabaseFile       = Globals.ConfigFileDirectory + Globals.ConfigFile.GetParameter("Files", "EmissionDatabase"    );
            string theTransceiverFileName=                               Globals.ConfigFile.GetParameter("Files", "FLDIGI_ModemTable"); 
            string theQueryString = String.Format("SELECT * FROM {0} WHERE FLDIGI_Modem = '{1}'", theTransceiverFileName, (theFLDIGI_DigitalMode ?? "").Replace("'", "''"));
            theErrorCode = Adapter.Load_DataSet_From_Database_Using_Query(ref theErrorMsg, ref theDataSet, theDatabaseFile, theQueryString);   // Load modem table
            if (theErrorCode != DatabaseError.OK) return theResult;                                       // Adapter failed to load the dataset...
            if (!(theDataSet.Tables.Count > 0)) return theResult;                                       // Despite the fact that no error was reported, something is wrong

            DataTable theTable = theDataSet.Tables[0];                                                  // Table 0 holds all the modem rows so far

            if (!(theTable.Rows.Count > 0)) return theResult;                                           // Check that there is in fact at least 1 row
            if (!(theTable.Columns.Contains("ModeGroup"))) return theResult;                                    // Check that we have a 'ModeGroup' column
            theResult = theTable.Rows[0]["ModeGroup"].ToString();                                                // Return the value in column 'ModeGroup' from row 0            
            return theResult;
        }    
        /// <summary>
        /// Sends one setting string to FLDIGI. A string that parses as a number is taken as MHz:
        /// "14.074" sets 14074000 Hz, with parsing in the current culture. Any exception in that
        /// path goes to the catch. There, eight listed mode names go straight to the rig mode, and
        /// anything else is treated as a dial name whose frequency and mode come from LogManager.
        /// </summary>
        private void Set_XCVR(string theXCVR_Setting)
        {
            double theFrequency;
            string theMode;
            string empty = "";

            try
            {
                theFrequency = Convert.ToDouble(theXCVR_Setting);
                theFrequency *= 1e6;
                m_FLDIGI.Main_Set_Frequency(theFrequency);           
            }
            catch
            {
                switch(theXCVR_Setting)
                {
                // Names are compared exactly and case-sensitively, so "usb" is looked up as a dial
                // name instead.
                case "AM" : case "FM" : case "CW" : case "CWR" : case "USB" : case "LSB" : case "RTTY" : case "RTTYR":
                    m_FLDIGI.Rig_Set_Mode(theXCVR_Setting);
                    break;
                default:
                    string theStringFrequency = DRADAVAN.LogManager.GetDialFrequency(ref empty, theXCVR_Setting);
                    try
                    {
                        theFrequency = Convert.ToDouble(theStringFrequency);
                    }
                    catch
                    {
                        // A dial name with no usable frequency gives 0, which is still sent to
                        // FLDIGI together with the looked-up mode.
                        theFrequency = 0;
                    }
                    // The same string is passed by reference to both LogManager calls, so anything
                    // the first call writes into it is what the second call receives.
                    theMode = DRADAVAN.LogManager.GetDialMode     (ref empty, theXCVR_Setting);
                    m_FLDIGI.Main_Set_Frequency(theFrequency);                    
                    m_FLDIGI.Rig_Set_Mode(theMode);
                    break;
                }
            }
        }   
        /// <summary>
        /// Fills a WINMOR contact from a Winlink session transcript. The text comes from the
        /// Winlink window or, when that is empty, from a text file the user picks; with neither it
        /// reports an error and returns. Regexes then take the first connect and disconnect lines
        /// for the times, the station after "RMS:", the dial frequency and counts of traffic lines.
        /// These go into the log fields with fixed call, mode and checkbox settings, and
        /// Apply_MARS_QSO_Options runs last.
        /// </summary>
        private void GetWinMorSession()
        {
            string theWinlink = "[],[Winlink],[0],";
            // IntPtr.Zero means no window matched, which ends the method with a status message.
            IntPtr theWindowHandle_of_Winlink     = Ctrl.NavigateToWindow((theWinlink   ));
            string    theWinlinkSessionText;
            if (theWindowHandle_of_Winlink == IntPtr.Zero)
            {
                DisplayStatusError(null, "Winlink NOT Found");
                return; 
            }
            string theYoValue = "";
            // The buffer of 1024 spaces sets the length that is passed to CWnd_GetText.
            theYoValue         = theYoValue        .PadRight(1024, ' ');
            theWinlinkSessionText  = ExtDLL.CWnd_GetText((uint)((IntPtr)theWindowHandle_of_Winlink), (uint)theYoValue        .Length, theYoValue        );

            if (!(theWinlinkSessionText.Length > 0))
            {
                OpenFileDialog theOpenFileDlg     = new OpenFileDialog();
                theOpenFileDlg.Title      = "Open Winlink Debug File";
                theOpenFileDlg.InitialDirectory= Globals.ConfigFileDirectory;
                theOpenFileDlg.Filter     = "Text Files (*.txt)|*.txt";
                DialogResult answer = theOpenFileDlg.ShowDialog();
                if (answer == DialogResult.OK)
                {
                    string theFileName = theOpenFileDlg.FileName;
                    // If the dialog is cancelled the text stays empty, and the next check reports
                    // that.
                    theWinlinkSessionText = File.ReadAllText(theFileName);
                }
            }
            // Check again
            if (!(theWinlinkSessionText.Length > 0))
            {
                DisplayStatusError(null, "Winlink Session Not Available, Debug File Not Selected");
                return;
            }

            // Parse Winlink Session text
            string con                 = @"Connected to .*\n";
            // Both line patterns need a newline after the text, because "." does not match one; a
            // last line with no line ending is not found.
            string dis                 = @"Disconnected from .*\n";
            // These match runs of asterisks followed later on the line by "bytes received" or
            // "bytes sent"; only how many such lines exist is used, not the byte figures in them.
            string rcv                 = @"\*+.*bytes received";
            string snt                 = @"\*+.*bytes sent";
            string dat                 = @"\d+/\d+/\d+";
            string tim                 = @"\d+:\d+:\d+";
            string rms                 = @"RMS:.*@";
            string dia                 = @"Dial.*";
            // frq requires a decimal point, so a dial value written without one gives "" and,
            // further down, a frequency of 0.
            string frq                 = @"\d+\.\d+";                

            // Match.Value is "" when nothing matches, so missing lines flow on as empty strings
            // instead of errors; with no connect line the TX time becomes a single space.
            string connect_Text        = System.Text.RegularExpressions.Regex.Match(theWinlinkSessionText, con, System.Text.RegularExpressions.RegexOptions.IgnoreCase).Value;
            string diconnect_Text      = System.Text.RegularExpressions.Regex.Match(theWinlinkSessionText, dis, System.Text.RegularExpressions.RegexOptions.IgnoreCase).Value;
            string connectDate_Text    = System.Text.RegularExpressions.Regex.Match(connect_Text  , dat, System.Text.RegularExpressions.RegexOptions.IgnoreCase).Value;
            string connectTime_Text    = System.Text.RegularExpressions.Regex.Match(connect_Text  , tim, System.Text.RegularExpressions.RegexOptions.IgnoreCase).Value;
            string diconnectDate_Text  = System.Text.RegularExpressions.Regex.Match(diconnect_Text, dat, System.Text.RegularExpressions.RegexOptions.IgnoreCase).Value;
            string diconnectTime_Text  = System.Text.RegularExpressions.Regex.Match(diconnect_Text, tim, System.Text.RegularExpressions.RegexOptions.IgnoreCase).Value;
            string operatorName_Name   = System.Text.RegularExpressions.Regex.Match(connect_Text  , rms, System.Text.RegularExpressions.RegexOptions.IgnoreCase).Value;
            // Takes everything from "Dial" to the end of the connect line, and the frequency is
            // then the first decimal number inside that text.
            string frequency_area      = System.Text.RegularExpressions.Regex.Match(connect_Text  , dia, System.Text.RegularExpressions.RegexOptions.IgnoreCase).Value;

            string TX_DateTime = connectDate_Text + " " + connectTime_Text;
            string RX_DateTime = diconnectDate_Text + " " + diconnectTime_Text;
            // The "RMS: " prefix is removed and the trailing '@' and spaces are trimmed, leaving
            // only the station callsign; a connect line without an RMS entry gives "".
            string Callsign    = (operatorName_Name.Length > 0) ? operatorName_Name.Substring("RMS: ".Length).Trim(new Char[]{'@',' '}) : "";
            string Frequency   = System.Text.RegularExpressions.Regex.Match(frequency_area, frq, System.Text.RegularExpressions.RegexOptions.IgnoreCase).Value;                
            
            MatchCollection received_matches = System.Text.RegularExpressions.Regex.Matches(theWinlinkSessionText, rcv, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            MatchCollection  sent_matches    = System.Text.RegularExpressions.Regex.Matches(theWinlinkSessionText, snt, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            // These are counts of matching lines, not byte totals; a count of 0 leaves the
            // matching traffic field as it was.
            int Bytes_Received = received_matches.Count;
            int Bytes_Sent     = sent_matches.Count;

            COL_TIME_ON       .Text = TX_DateTime;
            COL_TIME_OFF      .Text = RX_DateTime;
            // The call is fixed as "WINMOR", and the RMS station goes into the name fields on
            // three pages.
            COL_CALL          .Text = "WINMOR";
            COL_CALL_1        .Text = "WINMOR";
            COL_NAME          .Text = Callsign;
            COL_NAME_1        .Text = Callsign;
            COL_NAME_2        .Text = Callsign;

            // The dial value is taken as kHz, so "14096.5" becomes 14096500 Hz; no dial value gives 0.
            double theFreqD_kHz = (Frequency.Length > 0) ? Convert.ToDouble(Frequency, System.Globalization.CultureInfo.InvariantCulture) : 0;
            // Convert.ToInt64 rounds the product to the nearest whole Hz.
            long   theFreqL_Hz = Convert.ToInt64(theFreqD_kHz * 1000);
            
            COL_FREQ          .Text = theFreqL_Hz.ToString();      
            COL_FREQ_RX       .Text = theFreqL_Hz.ToString();      
            // Mode, submode and group are fixed as SSB, USB and PHONE whatever the transcript
            // says.
            COL_MODE          .Text = "SSB";
            COL_USER_DEFINED_1.Text = "USB";
            COL_USER_DEFINED_0.Text = "PHONE";

            if (Bytes_Received > 0) COL_RCVD_TFC.Text  =   Bytes_Received.ToString();
            if (Bytes_Sent     > 0) COL_SENT_TFC.Text  =   Bytes_Sent    .ToString();
            CK_Digital       .Checked = true;
            CK_EmergencyPower.Checked = true;
            ValidateChildren();
            // Called only after all fields are written and validated.
            Apply_MARS_QSO_Options();
        }
        /// <summary>
        /// Reads the current contact from FLDIGI's log fields through m_FLDIGI and copies it into
        /// the form. It selects the MARS, Propagation and QTH pages to fill their fields and then
        /// reselects the page that was showing. Frequency and mode are then taken from the cached
        /// rig state and last from the FLDIGI modem, so the modem-based mode wins. T_Display is
        /// replaced, not appended to, with a summary of the values read.
        /// </summary>
        private void Grab_FLDIGI()
        {   
            string theResult = "";
                // Capture all fldigi info to inspect
            string theFLDIGI_Version      = DRADAVAN.FLDIGI.FLDIGI.Version;
            string theFLDIGI_Server       = m_FLDIGI.XmlRpcServerName;
            string theFLDIGI_AZ           = m_FLDIGI.Log_Get_AZ();
            string theFLDIGI_Band         = m_FLDIGI.Log_Get_Band();
            string theFLDIGI_Call         = m_FLDIGI.Log_Get_Call();
            string theFLDIGI_Country      = m_FLDIGI.Log_Get_Country();
            string theFLDIGI_Exchange     = m_FLDIGI.Log_Get_Exchange();
            string theFLDIGI_Locator      = m_FLDIGI.Log_Get_Locator();
            string theFLDIGI_Name         = m_FLDIGI.Log_Get_Name();
            string theFLDIGI_Notes        = m_FLDIGI.Log_Get_Notes();
            string theFLDIGI_QTH          = m_FLDIGI.Log_Get_QTH();
            string theFLDIGI_RST_In       = m_FLDIGI.Log_Get_RST_In();
            string theFLDIGI_RST_Out      = m_FLDIGI.Log_Get_RST_Out();
            string theFLDIGI_RX_Serial_No = m_FLDIGI.Log_Get_Serial_Number();
            string theFLDIGI_TX_Serial_No = m_FLDIGI.Log_Get_Serial_Number_Sent();
            string theFLDIGI_State        = m_FLDIGI.Log_Get_State();
            string theFLDIGI_Province     = m_FLDIGI.Log_Get_Province();
            string theFLDIGI_Time_Off     = m_FLDIGI.Log_Get_Time_Off();
            string theFLDIGI_Time_On      = m_FLDIGI.Log_Get_Time_On();
            
            theResult += String.Format("Call={0}, Name={1}, Band={2}, ON={3}, OFF={4}\r\n", theFLDIGI_Call, theFLDIGI_Name, theFLDIGI_Band, theFLDIGI_Time_On, theFLDIGI_Time_Off);
            theResult += String.Format("QTH={0}, Country={1}, Locator={2}, State={3}, Province={4}\r\n", theFLDIGI_QTH, theFLDIGI_Country, theFLDIGI_Locator, theFLDIGI_State, theFLDIGI_Province);
            theResult += String.Format("RXRST={0}, TXRST={1}, RX-S/N={2}, TX-S/N={3}, AZ={4}\r\n", theFLDIGI_RST_In, theFLDIGI_RST_Out, theFLDIGI_RX_Serial_No, theFLDIGI_TX_Serial_No, theFLDIGI_AZ);
            theResult += String.Format("Notes={0}\r\n", theFLDIGI_Notes);            
            theResult += String.Format("Version={0}, Server={1}\r\n", theFLDIGI_Version, theFLDIGI_Server);            
        
            // The name of the page showing now is saved so it can be selected again once the other
            // pages are filled.
            string pgTag = TAB_Control.SelectedTab.Name;
            COL_CALL.Text           = theFLDIGI_Call;
            COL_NAME.Text           = theFLDIGI_Name;
            COL_RST_RCVD.Text       = theFLDIGI_RST_In;
            COL_RST_SENT.Text       = theFLDIGI_RST_Out;

            TAB_Control.SelectTab("PG_MARS"         );
            COL_CALL_1.Text         = theFLDIGI_Call;
            COL_NAME_1.Text         = theFLDIGI_Name;

            TAB_Control.SelectTab("PG_Propagation"  );
            COL_ANT_AZ.Text         = theFLDIGI_AZ;

            TAB_Control.SelectTab("PG_QTH"          );
            COL_COUNTRY.Text        = theFLDIGI_Country;
            COL_GRIDSQUARE.Text     = theFLDIGI_Locator;
            COL_NOTES.Text          = theFLDIGI_Notes;
            COL_QTH.Text            = theFLDIGI_QTH;
            // When FLDIGI gives both, the province is written second and is the one kept in
            // COL_STATE; an empty value never clears the field.
            if (theFLDIGI_State.Length > 0) COL_STATE.Text = theFLDIGI_State;
            if (theFLDIGI_Province.Length > 0) COL_STATE.Text = theFLDIGI_Province;

            TAB_Control.SelectTab(pgTag);
            // The order matters: the rig-based call fills the mode fields first, and
            // Grab_FLDIGI_DigitalMode then overwrites them from the modem.
            GrabTransceiverFrequencyAndMode();
            Grab_FLDIGI_DigitalMode();

            T_Display.Text = theResult;            
        }
        /// <summary>
        /// Loads the station record valid at the contact time and fills the station and MY_ fields
        /// on the main, MARS and MY pages. The time is the Time On field, or the current UTC as
        /// "yyyy-MM-dd HH:mm:ss" when that field is empty outside QSL mode. In QSL mode an empty
        /// Time On returns QueryError without any lookup. The log type is MARS or HAM from
        /// m_MARS_Mode, and LogManager's error code is returned.
        /// </summary>
        private DatabaseError PopulateStationInformation(ref string theResult)
        {
            DatabaseError theErrorCode;

            string theUTC = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");
            string theLogType = m_MARS_Mode? "MARS" : "HAM";
            string theQSO_DateTime;
            if (COL_TIME_ON.Text.Length > 0) theQSO_DateTime = COL_TIME_ON.Text;
            else                             theQSO_DateTime = m_QSL_Mode? COL_TIME_ON.Text : theUTC;
            if (!(theQSO_DateTime.Length > 0))
            { theErrorCode = DatabaseError.QueryError; T_Display.Text = "Error=No Time ON Given in QSL Mode"; return theErrorCode; }

            DataRow theRow = null;
            // theResult goes by reference straight through to LogManager, and the last three
            // arguments are passed as empty strings.
            theErrorCode = LogManager.GetStationInfo(ref theResult, ref theRow, theLogType, theQSO_DateTime, "", "", "");

            // Fields change only when the lookup reports OK and returns a row; OK with no row
            // returns OK and leaves the form unchanged.
            if ((theErrorCode == DatabaseError.OK) && (theRow != null))
            {
                // The current page is saved here because the fields below are spread over the MARS
                // and MY pages.
                string pgTag = TAB_Control.SelectedTab.Name;
                // Indexing a DataRow by a column name it does not have throws ArgumentException,
                // so the station record must contain every column read in this block.
                m_StationCallsign = theRow["STATION_CALLSIGN"].ToString();
                COL_STATION_CALLSIGN.Text = m_StationCallsign;
                if (!(m_StationCallsign.Length > 0)) m_StationCallsign += m_StationCallsign;
                ValidateChildren();
                
                TAB_Control.SelectTab("PG_MARS");
                COL_STATION_CALLSIGN_1.Text = theRow["STATION_CALLSIGN"].ToString();
                ValidateChildren();
                
                TAB_Control.SelectTab("PG_MY");
                COL_STATION_CALLSIGN_2.Text = theRow["STATION_CALLSIGN"].ToString();

                COL_OPERATOR.Text           = theRow["OPERATOR"].ToString();
                COL_OWNER_CALLSIGN.Text     = theRow["OWNER_CALLSIGN"].ToString();

                COL_MY_NAME.Text            = theRow["MY_NAME"].ToString();
                COL_MY_STREET.Text          = theRow["MY_STREET"].ToString();
                COL_MY_CITY.Text            = theRow["MY_CITY"].ToString();
                COL_MY_CNTY.Text            = theRow["MY_CNTY"].ToString();
                COL_MY_STATE.Text           = theRow["MY_STATE"].ToString();
                COL_MY_POSTAL_CODE.Text     = theRow["MY_POSTAL_CODE"].ToString();
                COL_MY_COUNTRY.Text         = theRow["MY_COUNTRY"].ToString();

                COL_MY_LAT.Text             = theRow["MY_LAT"].ToString();
                COL_MY_LON.Text             = theRow["MY_LON"].ToString();

                COL_MY_GRIDSQUARE.Text      = theRow["MY_GRIDSQUARE"].ToString();

                COL_MY_CQ_ZONE.Text         = theRow["MY_CQ_ZONE"].ToString();
                COL_MY_ITU_ZONE.Text        = theRow["MY_ITU_ZONE"].ToString();
                COL_MY_IOTA.Text            = theRow["MY_IOTA"].ToString();

                COL_MY_RIG.Text             = theRow["MY_RIG"].ToString();
                COL_MY_SIG.Text             = theRow["MY_SIG"].ToString();
                COL_MY_SIG_INFO.Text        = theRow["MY_SIG_INFO"].ToString();
                ValidateChildren();

                // Reselects the saved page; on a failed lookup no page was switched, so there is
                // nothing to restore.
                TAB_Control.SelectTab(pgTag);
                
            }
            return theErrorCode;
        }
    }
}
