/*
 * Extends LogEdit_Form with a formatter that turns a station DataRow into three lines of labeled
 * fields, and with manual test routines that read their inputs from the form's own text boxes.
 * Test02 parses a test number from T_TestData and returns its report through a ref string.
 * TestDXCC, TestSend and TestWindowText write their results straight into T_Display. TestDXCC
 * treats the same T_TestData text first as a DXCC code and then as a callsign, querying the DXCC
 * database named in the configuration file. TestSend builds a small XML message and passes it to
 * m_PRIRENIA_UDP_XMTR, and TestWindowText reads another window's text through DRADAVAN.Ctrl and
 * ExtDLL.
 */
using DRADAVAN;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace CalveTix
{
    public partial class LogEdit_Form : DRADAVAN.BasicApp
    {
        #region Instance Data
        /// <summary>
        /// Static, so every LogEdit_Form instance reads and writes the same three strings; each
        /// starts as an empty string.
        /// </summary>
        static public string        m_XCVR_EmissionMode = "";
        static public string        m_XCVR_MemoryNR = "";
        static public string        m_XCVR_CAT_Source = "";
        #endregion

        private delegate void Delegate_SetControlText_ThreadSafe(Control theControl, string theString);

        /// <summary>
        /// Builds three CRLF-terminated lines by indexing the row by column name: identity and
        /// location, then country and zones, then grid, position, heading and range. A row whose
        /// table lacks any of these COL_ columns makes the indexer throw. Every field, including
        /// the last one on a line, is followed by ", ".
        /// </summary>
        private string GetStationInfo(DataRow theDataRow)
        {
            string result = "";
            result += string.Format("Call={0}, ", theDataRow["COL_CALL"]);
            result += string.Format("Name={0}, ", theDataRow["COL_NAME"]);
            result += string.Format("QTH={0}, ", theDataRow["COL_QTH"]);
            result += string.Format("State={0}, ", theDataRow["COL_STATE"]);
            result += string.Format("County={0}, ", theDataRow["COL_CNTY"]);
            result += string.Format("Section={0}, ", theDataRow["COL_ARRL_SECT"]);
            result += "\r\n";
            result += string.Format("Country={0}, ", theDataRow["COL_COUNTRY"]);
            result += string.Format("DXCC={0}, ", theDataRow["COL_DXCC"]);
            result += string.Format("CQ Zone={0}, ", theDataRow["COL_CQZ"]);
            result += string.Format("ITU Zone={0}, ", theDataRow["COL_ITUZ"]);
            result += string.Format("IOTA={0}, ", theDataRow["COL_IOTA"]);
            result += "\r\n";
            result += string.Format("GRID={0}, ",   theDataRow["COL_GRIDSQUARE"]);
            // The F formats take effect only when the column holds a number: a LAT of 42.5 gives
            // "LAT=42.500000, ", while a DBNull value prints as "LAT=, ".
            result += string.Format("LAT={0:F6}, ",  theDataRow["COL_LAT"]);
            result += string.Format("LON={0:F6}, ",  theDataRow["COL_LON"]);
            result += string.Format("HDG={0:F1}, ",  theDataRow["COL_HEADING"]);
            result += string.Format("Range={0:F2}, ",  theDataRow["COL_DISTANCE"]);
            result += "\r\n";
            return (result);
        }

        #region Event Handlers
        /// <summary>
        /// Assembles a fixed test message: a SENDER element with text LOGGER, followed by TX, RX,
        /// FREQ and CHANNEL children holding literal values. The element serializes as
        /// &lt;SENDER&gt;LOGGER&lt;TX&gt;TX Data&lt;/TX&gt;&lt;RX&gt;RX
        /// Data&lt;/RX&gt;&lt;FREQ&gt;4593.5&lt;/FREQ&gt;&lt;CHANNEL&gt;RB&lt;/CHANNEL&gt;&lt;/SENDER&gt;.
        /// The XML text is shown in T_Display before it is passed to m_PRIRENIA_UDP_XMTR.Send.
        /// </summary>
        private void TestSend()
        {
            // Declare an XML Document Object
            System.Xml.XmlDocument theMessageDoc = DRADAVAN.XML.XML_CreateDocument("", "");
            System.Xml.XmlNode New_Element_Node;
            New_Element_Node = theMessageDoc.CreateElement("SENDER");
            New_Element_Node.InnerText = "LOGGER";
            theMessageDoc.AppendChild(New_Element_Node);
            // New_Element_Node is reused for each child, so SendingNode keeps hold of the SENDER
            // element that every later child is appended to.
            System.Xml.XmlNode SendingNode = New_Element_Node;

            New_Element_Node = theMessageDoc.CreateElement("TX");
            New_Element_Node.InnerText = "TX Data";
            SendingNode.AppendChild(New_Element_Node);

            New_Element_Node = theMessageDoc.CreateElement("RX");
            New_Element_Node.InnerText = "RX Data";
            SendingNode.AppendChild(New_Element_Node);

            New_Element_Node = theMessageDoc.CreateElement("FREQ");
            New_Element_Node.InnerText = "4593.5";
            SendingNode.AppendChild(New_Element_Node);

            New_Element_Node = theMessageDoc.CreateElement("CHANNEL");
            New_Element_Node.InnerText = "RB";
            SendingNode.AppendChild(New_Element_Node);

            // OuterXml serializes the whole document, not only the SENDER element.
            string theMessage = theMessageDoc.OuterXml;
            this.T_Display.Text = theMessage;

            // Now we send the message
            m_PRIRENIA_UDP_XMTR.Send(theMessage);
        }


        /// <summary>
        /// Finds a window through DRADAVAN.Ctrl.NavigateToWindow using the bracketed window text
        /// string. A zero handle reports an error status; otherwise the window's text is read into
        /// T_Display.
        /// </summary>
        private void TestWindowText()
        {
            string theWindowText = "[],[ControlWorkBench],[3],";
            IntPtr thehWnd       = DRADAVAN.Ctrl.NavigateToWindow(theWindowText);
            if (thehWnd == IntPtr.Zero)
                DisplayStatusError(null, "Window Handle is ZER0");
            else
            {
                string theText ="";
                // A string of 1024 spaces serves as the buffer, and its length, 1024, is passed to
                // CWnd_GetText as the buffer size.
                theText = theText.PadRight(1024, ' ');
                theText = ExtDLL.CWnd_GetText( (uint) thehWnd, (uint) theText.Length, theText);
                T_Display.Text = theText;
                DisplayStatusError(null, null);
            }
        }
        /// <summary>
        /// Runs one diagnostic chosen by the number in T_TestData and returns its report in
        /// theResult. Some cases also change the form: case 5 fills COL_BAND and COL_BAND_1, and
        /// case 8 fills three combo boxes. An empty T_TestData selects test 8. Unparseable text
        /// becomes 0, and 0 or any number without a case falls to the default branch, which lists
        /// the available tests.
        /// </summary>
        private void Test02(ref string theResult)
        {
            DatabaseError    theError;

            // Which Test?
            int        theTest;
            // Convert.ToInt32 throws on text such as "abc" or "99999999999", and the catch turns
            // either into 0.
            try
            {
                if (T_TestData.Text.Length > 0)
                    theTest = Convert.ToInt32(T_TestData.Text);
                else
                    theTest = 8;
            }
            catch
            {
                theTest = 0;
            }
            // theResult is cleared first, so whatever the caller passed in is discarded and only
            // this run's report comes back.
            theResult = "";

            string      theFunction         = "Test02";
            // The function label is set before the switch, so it shows Test02 even when only the
            // default menu is returned.
            L_Function.Text                 = "Function=" + theFunction;
            string theControlName;
            switch (theTest)
            {
                default:
                    theResult += string.Format("\r\nNO TEST or INVALID TEST Selected from Test Data:\r\n", theTest);
                    theResult += " 1 = List of All Control Names and Text:\r\n";
                    theResult += " 2 = Test of Conversion to DotFrequencyFormat:\r\n";
                    theResult += " 3 = Test of ParseQuantity(), Given: Data in Comment, Pattern in Notes:\r\n";
                    theResult += " 4 = Test of Get Station Info Given Time ON:\r\n";
                    theResult += " 5 = Test of Get Station Info Given Time ON:\r\n";
                    theResult += " 6 = Test of Station Equipment Given Time ON or Query in Comment:\r\n";
                    theResult += " 7 = Test of KeywordIsPresent(), Given: Data in Comment, pattern in Notes:\r\n";
                    theResult += " 8 = Test of Get_NCS_List():\r\n";
                break;

                // Controls holds only the form's direct children, so controls placed inside
                // containers such as panels or group boxes are not listed.
                case 1:             // All Control Names and Associated Text
                    theResult += string.Format("\r\nTest#{0}: List of All Control Names and Text:\r\n\r\n",theTest);
                    int theLocation = 0;
                    foreach (Control aControl in Controls)
                    {
                        theLocation += 20;
                        theControlName = aControl.Name;
                        string theText = aControl.Text;
                        theResult += string.Format("Name={0}, Text={1}\r\n", theControlName, theText);
                    }
                break;

                // Each sample value has one more digit than the one before, from 1 to
                // 1234567890123, which shows how Convert_HZ_to_MultiDotFrequency groups digits at
                // every length. Values from 12345678901 upward exceed the int range, so
                // theFrequencyHz is a long.
                case 2:         // Conversion Data Numbers from Hz -> MHz.872.382
                    theResult += string.Format("\r\nTest#{0}: Test of Conversion to DotFrequencyFormat:\r\n\r\n", theTest);
                    long theFrequencyHz;

                    theFrequencyHz = 1;
                    theResult += string.Format("FrequencyHz={0}, Display={1}\r\n", theFrequencyHz, Convert_HZ_to_MultiDotFrequency(theFrequencyHz));
                    theFrequencyHz = 12;
                    theResult += string.Format("FrequencyHz={0}, Display={1}\r\n", theFrequencyHz, Convert_HZ_to_MultiDotFrequency(theFrequencyHz));
                    theFrequencyHz = 123;
                    theResult += string.Format("FrequencyHz={0}, Display={1}\r\n", theFrequencyHz, Convert_HZ_to_MultiDotFrequency(theFrequencyHz));
                    theFrequencyHz = 1234;
                    theResult += string.Format("FrequencyHz={0}, Display={1}\r\n", theFrequencyHz, Convert_HZ_to_MultiDotFrequency(theFrequencyHz));
                    theFrequencyHz = 12345;
                    theResult += string.Format("FrequencyHz={0}, Display={1}\r\n", theFrequencyHz, Convert_HZ_to_MultiDotFrequency(theFrequencyHz));
                    theFrequencyHz = 123456;
                    theResult += string.Format("FrequencyHz={0}, Display={1}\r\n", theFrequencyHz, Convert_HZ_to_MultiDotFrequency(theFrequencyHz));
                    theFrequencyHz = 1234567;
                    theResult += string.Format("FrequencyHz={0}, Display={1}\r\n", theFrequencyHz, Convert_HZ_to_MultiDotFrequency(theFrequencyHz));
                    theFrequencyHz = 12345678;
                    theResult += string.Format("FrequencyHz={0}, Display={1}\r\n", theFrequencyHz, Convert_HZ_to_MultiDotFrequency(theFrequencyHz));
                    theFrequencyHz = 123456789;
                    theResult += string.Format("FrequencyHz={0}, Display={1}\r\n", theFrequencyHz, Convert_HZ_to_MultiDotFrequency(theFrequencyHz));
                    theFrequencyHz = 1234567890;
                    theResult += string.Format("FrequencyHz={0}, Display={1}\r\n", theFrequencyHz, Convert_HZ_to_MultiDotFrequency(theFrequencyHz));
                    theFrequencyHz = 12345678901;
                    theResult += string.Format("FrequencyHz={0}, Display={1}\r\n", theFrequencyHz, Convert_HZ_to_MultiDotFrequency(theFrequencyHz));
                    theFrequencyHz = 123456789012;
                    theResult += string.Format("FrequencyHz={0}, Display={1}\r\n", theFrequencyHz, Convert_HZ_to_MultiDotFrequency(theFrequencyHz));
                    theFrequencyHz = 1234567890123;
                    theResult += string.Format("FrequencyHz={0}, Display={1}\r\n", theFrequencyHz, Convert_HZ_to_MultiDotFrequency(theFrequencyHz));
                break;

                // COL_COMMENT supplies the text to parse and COL_NOTES the pattern; both are read
                // from the form at the moment the test runs.
                case 3:         // Check ParseQuantity()
                    theResult += string.Format("\r\nTest#{0}: Test of ParseQuantity():\r\n\r\n", theTest);
                    string        theUserString     = COL_COMMENT.Text; 
                    string        thePattern        = COL_NOTES.Text; 
                    string theQuantity              = DRADAVAN.LogManager.ParseQuantity(theUserString, thePattern);
                    theResult += string.Format("Input={0}, Output={1}\r\n", theUserString, theQuantity);
                break;


                // COL_TIME_ON's text is passed as the record key to LogManager.GetStationInfo,
                // together with "HAM" and three empty strings. That call appends its own output to
                // theResult and may set theDataRow through its ref argument.
                case 4:     // Check Get Station Info Using Time ON  
                    DataRow theDataRow                  = null;
                    string theBestStationInfoRecord     = COL_TIME_ON.Text;
                    theResult                          += string.Format("\r\nTest#{0}: Test of Get Station Info Given Time ON:\r\n\r\n",theTest);
                    string theDatabaseFilespec = Globals.ConfigFileDirectory  + Globals.ConfigFile.GetParameter("Files", "StationDatabase");
                    DRADAVAN.LogManager.GetStationInfo(ref theResult, ref theDataRow, "HAM", theBestStationInfoRecord, "", "", "");
                break;


                // Empty COL_FREQ becomes 0; any other text goes to Convert.ToInt64, which accepts
                // only whole numbers. The returned designator is written to both COL_BAND and
                // COL_BAND_1, so the two fields show the same band.
                case 5:     // Get Freq Designator from the User
                    theResult += string.Format("\r\nTest#{0}: Test of Frequency Designator Given RX FREQ:\r\n\r\n", theTest);
                    long theFrequency;
                    string theFrequencyString      = COL_FREQ.Text;
                    if (theFrequencyString.Length > 0)
                        theFrequency = Convert.ToInt64(COL_FREQ.Text);
                    else
                        theFrequency = 0;
                    string theFrequencyDesignator  = DRADAVAN.LogManager.GetFrequencyDesignator(ref theResult, theFrequency);
                    COL_BAND.Text                  = theFrequencyDesignator;
                    COL_BAND_1.Text                = COL_BAND.Text;
                break;


                // Builds a SELECT over [Equipment$] and adds one parenthesized condition per
                // filled field: time ON within StartDate..EndDate, frequency within
                // LowFreq..HighFreq, and rig equal to Name or Type. The first condition added
                // brings WHERE and each later one AND. With only COL_FREQ = 14.2 the query becomes
                // SELECT * FROM [Equipment$] WHERE ( LowFreq <= 14.2 AND HighFreq >= 14.2 ).
                case 6:     // EQUIPMENT INFO - Accepts a time ON, a frequency and/or a rig name  
                    DataSet theDataSet = new DataSet();
                    theResult += string.Format("\r\nTest#{0}: Test of Station Equipment Given Time ON or Query in Comment:\r\n\r\n", theTest);
                    string theQuery = string.Format("SELECT * FROM [Equipment$]");
                    if (COL_TIME_ON.Text.Length > 0)
                    {
                        if (! theQuery.Contains("WHERE"))
                            theQuery = theQuery + " WHERE ";
                        else
                            theQuery = theQuery + " AND ";
                        // Any '#' is stripped from the time ON text because '#' delimits the date
                        // literal on both sides of each comparison.
                        theQuery = theQuery + string.Format("( StartDate <= #{0}# AND EndDate >= #{0}#)", COL_TIME_ON.Text.Replace("#", ""));
                    }
                    double theFrequencyValue;
                    // The frequency condition is added only when COL_FREQ parses as a number under
                    // the invariant culture; otherwise frequency is left out of the query. The raw
                    // text, not the parsed value, is what goes into the query.
                    if (COL_FREQ.Text.Length > 0 && double.TryParse(COL_FREQ.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out theFrequencyValue))
                    {
                        if (! theQuery.Contains("WHERE"))
                            theQuery = theQuery + " WHERE ";
                        else
                            theQuery = theQuery + " AND ";
                        theQuery = theQuery + string.Format("( LowFreq <= {0} AND HighFreq >= {0} )", COL_FREQ.Text);
                    }
                    if (COL_MY_RIG.Text.Length > 0)
                    {
                        if (! theQuery.Contains("WHERE"))
                            theQuery = theQuery + " WHERE ";
                        else
                            theQuery = theQuery + " AND ";
                        // Single quotes in the rig name are doubled so the value stays inside its
                        // quoted literal; the same value is matched against both Name and Type.
                        theQuery = theQuery + string.Format("( Name = '{0}' OR Type = '{0}' )", COL_MY_RIG.Text.Replace("'", "''"));
                    }
                    theDatabaseFilespec = Globals.ConfigFileDirectory  + Globals.ConfigFile.GetParameter("Files", "StationDatabase");
                    // The database path and the query are appended to the report before loading,
                    // so they appear even when the load fails.
                    theResult += string.Format("Database={0}, Query={1}\r\n\r\n", theDatabaseFilespec, theQuery);
                    // Each check below appends its own message and breaks out of the switch. A
                    // failed load, a null DataSet, a null first table or an empty table therefore
                    // ends the test without listing any rows.
                    theError = DRADAVAN.Adapter.Load_DataSet_From_Database_Using_Query(ref theResult, ref theDataSet, theDatabaseFilespec, theQuery);
                    if (theError != DatabaseError.OK)
                    {
                        theResult += "Dataset NOT Loaded\r\n";
                        break;
                    }
                    if (theDataSet == null)
                    {
                        theResult += "DataSet is NULL\r\n";
                        theError = DatabaseError.DataSetError;
                        break;
                    }
                    DataTable theDataTable = theDataSet.Tables[0];
                    if (theDataTable == null)
                    {
                        theResult += "Table[] is NULL\r\n";
                        theError = DatabaseError.DataTableError;
                        break;
                    }
                    int theTable_NRows = theDataTable.Rows.Count;
                    if (theTable_NRows <= 0)
                    {
                        theResult += "Table is EMPTY\r\n";
                        theError = DatabaseError.QueryError;
                        break;
                    }
                    // Every row is dumped through Display_DataRow with 1 as its second argument,
                    // with a dashed line after each row.
                    for (int theRow = 0; theRow < theTable_NRows; theRow++)
                    {
                        theDataRow    = theDataTable.Rows[theRow];
                        theResult    += DRADAVAN.Database.Display_DataRow(ref theDataRow, 1) + "\r\n";
                        theResult    += "---------\r\n";
                    }
                break;

                case 7:     // Check KeywordIsPresent()
                    theResult += string.Format("\r\nTest#{0}: Test of KeywordIsPresent(), Given: Data in Comment, pattern in Notes:\r\n\r\n",theTest);
                    theUserString   = COL_COMMENT.Text; 
                    thePattern      = COL_NOTES.Text; 
                    // The bars around both strings in the report make leading and trailing spaces
                    // in the input visible.
                    bool theKeywordIsPresentFlag = KeywordIsPresent(theUserString, thePattern);
                    theResult += string.Format("String=|{0}| Pattern=|{1}| KeywordIsPresent={2}\r\n", theUserString, thePattern, theKeywordIsPresentFlag);
                break;

                // Fills three combo boxes from m_DatabaseFilename, giving each call the same
                // 90-day TimeSpan. theNCS_ArrayList is reused for all three lists, and theStatus
                // is passed to all three calls.
                case 8:     // Get NCS List
                    string theStatus = "";
                    System.TimeSpan theDateRange = new System.TimeSpan(90,0,0,0);
                    System.Collections.ArrayList theNCS_ArrayList  = LogManager.Get_NCS_Callsign_List(ref theStatus, m_DatabaseFilename, theDateRange);
                    DRADAVAN.GUI.PopulateComboBox(ref this.CB_NCS_CALLSIGNS, ref theNCS_ArrayList);

                    theNCS_ArrayList  = LogManager.Get_NET_Designator_List(ref theStatus, m_DatabaseFilename, theDateRange);
                    DRADAVAN.GUI.PopulateComboBox(ref this.CB_NET_DESIGNATORS, ref theNCS_ArrayList);

                    theNCS_ArrayList  = LogManager.Get_OFF_AIR_Activity_List(ref theStatus, m_DatabaseFilename, theDateRange);
                    DRADAVAN.GUI.PopulateComboBox(ref this.CB_OFF_AIR_ACTIVITIES, ref theNCS_ArrayList);
                break;
            }
        }

        /// <summary>
        /// Reads the DXCC database filename from the Files section of the configuration file. When
        /// the filename is set, it looks up T_TestData's text first as a DXCC code in the
        /// DXCC-Location join, then as a callsign in the Prefix-DXCC-Location join. The report goes
        /// to T_Display, and theStatus and theError are handed to DisplayStatusError. theError is
        /// changed only when the filename parameter is empty.
        /// </summary>
        private void TestDXCC(ref string theStatus, ref string theError)
        {
            string theDatabaseFilename   = "";
            string theDatabaseFilespec   = "";
            string theReport             = "";
            DataSet theDataSet           = new DataSet();
            DataTable theDataTable       = new DataTable();
            string theCallsign           = "";
            string theDXCC_Code          = "";
            int theDXCC_Code_Int         = 0;


            DataRow theDXCC_JoinDataSet = null;
            DataRow thePrefix_JoinDataSet = null;

            theDatabaseFilename = DRADAVAN.Globals.ConfigFile.GetParameter("Files", "DXCC_Database");
            if (theDatabaseFilename.Length <= 0)
            {
                theError = "NO DXCC Database Filename Parameter";
            }
            else
            {
                theReport += "TEST - ACCESS DXCC DATABASE\r\n";
                // The configuration directory and the filename are joined directly, with no
                // separator inserted between them.
                theDatabaseFilespec  = Globals.ConfigFileDirectory + theDatabaseFilename;

                // CHECK JOIN OF DXCC |><| LOCATION view
                theReport   += "\r\n";
                theReport   += "TEST - SEARCH DXCC CODE IN JOIN OF DXCC |><| LOCATION\r\n";

                theDXCC_Code    = T_TestData.Text;
                theDXCC_JoinDataSet = LocationManager.GetJoin_DXCC_Location(theDatabaseFilespec, theDXCC_Code);
                if (theDXCC_JoinDataSet == null)
                {
                    theReport += string.Format("DXCC Code {0} Not Found\r\n", theDXCC_Code_Int);
                }
                else
                {
                    // DXCC.DXCCPrefix and Location.DXCCPrefix are table-qualified because both
                    // joined tables supply a DXCCPrefix column.
                    theReport += string.Format("DXCC: DXCC={0}, M-PFX={1}, Search={2}, Map={3}, Prime Location={4}, DXCC Name={5}, From={6}, To={7}\r\n",
                            theDXCC_JoinDataSet["CountryCode"], theDXCC_JoinDataSet["DXCC.DXCCPrefix"], theDXCC_JoinDataSet["DXCCSearch"], theDXCC_JoinDataSet["DXCCMap"],   
                            theDXCC_JoinDataSet["PrimeLocation"], theDXCC_JoinDataSet["DXCCName"],   
                            theDXCC_JoinDataSet["StartDate"], theDXCC_JoinDataSet["EndDate"]);
                    theReport += string.Format("Location: Location={0}, M-PFX={1}, Cont={2}, CQZone={3}, ITUZone={4}, IOTA={5}, TZ={6}, LAT={7}, LON={8}\r\n",
                            theDXCC_JoinDataSet["Location"], theDXCC_JoinDataSet["Location.DXCCPrefix"], theDXCC_JoinDataSet["Continent"], theDXCC_JoinDataSet["CQZone"],   
                            theDXCC_JoinDataSet["ITUZone"], theDXCC_JoinDataSet["IOTA"], theDXCC_JoinDataSet["TimeZone"], theDXCC_JoinDataSet["Latitude"], theDXCC_JoinDataSet["Longitude"]);
                }

                // CHECK JOIN OF PREFIX |><| DXCC |><| LOCATION view
                theReport   += "\r\n";
                theReport   += "TEST - SEARCH CALLSIGN IN JOIN OF PREFIX |><| DXCC |><| LOCATION\r\n";

                theCallsign   = T_TestData.Text;
                theReport   += string.Format("Callsign = {0}\r\n", theCallsign);
                thePrefix_JoinDataSet  = LocationManager.GetJoin_Prefix_DXCC_Location(theDatabaseFilespec, theCallsign);
                // A null row means no prefix matched the callsign; otherwise the prefix, DXCC and
                // location parts of the joined row are reported on three lines.
                if (thePrefix_JoinDataSet != null)
                {
                    theReport += string.Format("Prefix: Prefix={0}, M-PFX={1}, Location={2}, Master#={3}\r\n",
                         thePrefix_JoinDataSet["Prefix"], thePrefix_JoinDataSet["Prefix.DXCCPrefix"], thePrefix_JoinDataSet["Prefix.Location"], thePrefix_JoinDataSet["MasterRecord"]);
                    theReport += string.Format("DXCC: M-PFX={0}, Search={1}, Map={2}, DXCC={3}, PrimeLoc={4}, DXCC Name={5}, From={6}, To={7}\r\n",
                         thePrefix_JoinDataSet["DXCC.DXCCPrefix"], thePrefix_JoinDataSet["DXCCSearch"], thePrefix_JoinDataSet["DXCCMap"], thePrefix_JoinDataSet["CountryCode"],  
                         thePrefix_JoinDataSet["PrimeLocation"], thePrefix_JoinDataSet["DXCCName"], thePrefix_JoinDataSet["StartDate"], thePrefix_JoinDataSet["EndDate"]);
                    theReport += string.Format("Location: Location={0}, M-PFX={1}, Cont={2}, CQZone={3}, ITUZone={4}, IOTA={5}, TZ={6}, LAT={7}, LON={8}\r\n",
                         thePrefix_JoinDataSet["Location.Location"],  thePrefix_JoinDataSet["Location.DXCCPrefix"], 
                         thePrefix_JoinDataSet["Continent"],  thePrefix_JoinDataSet["CQZone"], thePrefix_JoinDataSet["ITUZone"], thePrefix_JoinDataSet["IOTA"],    
                         thePrefix_JoinDataSet["TimeZone"], thePrefix_JoinDataSet["Latitude"], thePrefix_JoinDataSet["Longitude"]);
                }
                else
                {
                    theReport += string.Format("Prefix For Callsign {0} Not Found\r\n",theCallsign );
                }
            }

                // CHECK GetCountryPrefixAndCode()
                theReport   += "\r\n";
                theReport   += "TEST - GetCountryPrefixAndCode()\r\n";

                // This lookup sits after the if/else and runs on every call; the prime location
                // and country come back through the ref arguments.
                theCallsign       = T_TestData.Text;
                string             theDXCC_Country  = "";
                string             thePrimeLocation = "";
                AppErrorCode       theReturnCode    = DRADAVAN.LocationManager.GetCountryPrefixAndCode(ref thePrimeLocation, ref theDXCC_Country,
                        theDatabaseFilespec, theCallsign);
                theReport += string.Format("Callsign={0}, DXCC={1}, MasterPrefix={2}\r\n", theCallsign, theDXCC_Country, thePrimeLocation); 

                // The finished report replaces T_Display's previous contents.
                T_Display.Text = theReport;
                DisplayStatusError(theStatus, theError);
        }
        #endregion
    }
}
