/*
 * Reads and writes ADIF log text held in DataRow objects and converts single field values between
 * formats. On output, CreateField formats one tag, the header helpers wrap CreateField for fixed
 * names, and CreateSection joins a row's fields, in schema order or in a SymbolTable's order,
 * ending with an optional terminator tag. On input, GetSection walks the text from a start index
 * and calls GetField once per tag. It stores values only into columns the row's table already has,
 * collects text between tags as comments, and returns after a stop field. GetComments can then
 * fill header fields from those comments. The conversion helpers parse through Convert, so results
 * follow the current culture.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;

namespace DRADAVAN {
    /// <summary>
    /// Every member is static, so callers use the class directly; the only shared state is the
    /// static field declared below the header builders.
    /// </summary>
    class ADIF {

        /// <summary>
        /// Example: ("ABC", "CONTEST_NAME") gives "APP_ABC_CONTEST_NAME"; an empty app name returns
        /// theName unchanged, so the same call works for prefixed and plain fields.
        /// </summary>
        public static string AppPrefixName(string theAppname, string theName) {

            string tempFieldName;
            //=======================================================
            if (theAppname.Length > 0) {
                // Both parts are inserted as given, with no case change or trimming.
                tempFieldName = String.Format("APP_{0}_{1}", theAppname, theName);
            }
            else {
                tempFieldName = theName;
            }
            return tempFieldName;
        }

        /// <summary>
        /// Gives the end-of-record marker followed by a blank line; CreateSection instead writes a
        /// terminator tag with a single line break.
        /// </summary>
        public static string CreateEndOfRecord() {

            string tempRecord;
            //=======================================================
            tempRecord = "<EOR>\r\n\r\n";
            return tempRecord;
        }

        /// <summary>
        /// Same layout as CreateEndOfRecord, for the header terminator.
        /// </summary>
        public static string CreateEndOfHeader() {

            string tempHeader;
            //=======================================================
            tempHeader = "<EOH>\r\n\r\n";
            return tempHeader;
        }

        public static string Convert_Longitude_N1MM_to_Degrees(string theN1MM_Longitude) {
            double tempLongitudeDegrees;
            string tempDegreesString;
            //=======================================================
            try {
                tempLongitudeDegrees = Convert.ToDouble(theN1MM_Longitude);
                tempLongitudeDegrees = -tempLongitudeDegrees;

            }
            catch  {
                tempLongitudeDegrees = 0.0;
            }
            
            // Formats with the current culture, so the decimal separator may not be a period.
            tempDegreesString = Convert.ToString(tempLongitudeDegrees);
            return tempDegreesString;
        }

        /// <summary>
        /// Turns signed decimal degrees into a hemisphere letter, three-digit degrees and decimal
        /// minutes. The hemisphere argument only chooses the axis: "N", "S" or "LAT" mean latitude
        /// and "E", "W" or "LON" mean longitude. The letter written comes from the sign of the
        /// value, so "S" with a positive value still yields "N". Text that does not parse throws,
        /// because there is no try block here.
        /// </summary>
        public static string Convert_Location_Degrees_to_ADIF_Location(string theLocation, string theHemisphere) {
            //=======================================================
            // Pattern:        [NESW]+WWW XX.xxxxx
            // Hemisphere Letter followed by coordinate
            // ddd<space>mm.mmmmmm Degrees Minutes (Decimal Min)
            // LAT or LON means direction will be inserted (positive/negative)
            // N or S or E or W means direction is specified
            string tempLocn;

            // Empty input returns an empty string before parsing is attempted.
            if (theLocation.Length <= 0) {
                tempLocn = "";
                return tempLocn;
            }

            double tempDegrees = Convert.ToDouble(theLocation);
            string tempHemisphere;
            switch (theHemisphere) {
                case "N":
                case "S":
                case "LAT":
                    if (tempDegrees >= 0)
                        tempHemisphere = "N";
                    else
                        tempHemisphere = "S";
                    break;

                case "E":
                case "W":
                case "LON":
                    if (tempDegrees >= 0)
                        tempHemisphere = "E";
                    else
                        tempHemisphere = "W";
                    break;

                // Any other hemisphere argument keeps the numbers but writes "?" as the letter.
                default:
                    tempHemisphere = "?";
                    break;
            }

            // The sign has already been turned into the letter, so the digits are built from the
            // absolute value.
            tempDegrees = Math.Abs(tempDegrees);
            // Example: -75.5 becomes 75.5; truncation gives 75 degrees, and (75.5 - 75) * 60 gives
            // 30 minutes, so the output is "W075 30.000000" for a longitude.
            int tempDeg = Convert.ToInt32(Math.Truncate(tempDegrees));
            double tempMins = (tempDegrees - tempDeg)*60;
            // "000" pads degrees to three digits, and "00.000000" gives at least two whole-minute
            // digits and exactly six decimals.
            tempLocn = string.Format("{0}{1} {2}", tempHemisphere, tempDeg.ToString("000"), tempMins.ToString("00.000000"));
            return tempLocn;
        }

        /// <summary>
        /// Reverses Convert_Location_Degrees_to_ADIF_Location and returns signed decimal degrees as
        /// text, or "" when nothing matches.
        /// </summary>
        public static string Convert_Location_ADIF_to_Degrees(string theLocation) {
            Match tempADIF;
            Group tempHemisphere;
            string tempDegreesString;
            string tempMinutesString;
            double tempDegrees;
            double tempMinutes;
            double tempFactor;
            string tempLocn;
            //=======================================================
            tempADIF = Regex.Match(theLocation,@"([NESW])([0-9]+)\s([0-9]+\.[0-9]+)");
            if (tempADIF.Success) {
                tempHemisphere = tempADIF.Groups[1];
                 switch (tempHemisphere.Value) {
                    case "N":
                    case "E":
                        tempFactor = 1.0;
                        break;

                    case "S":
                    case "W":
                        // South and west become negative, which gives the same sign rule as
                        // Convert_Location_Degrees_to_ADIF_Location.
                        tempFactor = -1.0;
                        break;

                    default:
                        tempFactor = 0;
                        break;
                }
                
                 tempDegreesString = tempADIF.Groups[2].Value;
                tempDegrees = Convert.ToDouble(tempDegreesString);
                tempMinutesString = tempADIF.Groups[3].Value;
                tempMinutes = Convert.ToDouble(tempMinutesString);
                // Example: "W075 30.000000" gives -1 * (75 + 30/60) = -75.5.
                double tempLocnDecimal = tempFactor*(tempDegrees + tempMinutes/60);

                tempLocn = $"{tempLocnDecimal}";

            }
            else {
                
                tempLocn = "";
            }
            return tempLocn;
        }

        /// <summary>
        /// Parses degrees, whole minutes followed by an apostrophe, and a trailing hemisphere
        /// letter, for example "40 30' N" to 40.5. Unlike the ADIF parser, a failed match returns
        /// "0" rather than an empty string.
        /// </summary>
        public static string Convert_Location_DXLAB_to_Degrees(string theLocation) {

            string tempLocn;
            //=======================================================
            Match tempDXLAB = Regex.Match(theLocation,@"([0-9]+)\s+([0-9]+)'\s+([NESW])");
            double tempDegrees;
            double tempMinutes;
            double tempFactor;
            Group tempGroupElement;
            if (tempDXLAB.Success) {
                tempGroupElement = tempDXLAB.Groups[1];
                var tempDegreesString = tempGroupElement.Value;
                tempDegrees = Convert.ToDouble(tempDegreesString);
                tempGroupElement = tempDXLAB.Groups[2];
                var tempMinutesString = tempGroupElement.Value;
                tempMinutes = Convert.ToDouble(tempMinutesString);
                tempGroupElement = tempDXLAB.Groups[3];
                switch (tempGroupElement.Value) {
                    case "N":
                    case "E":
                        tempFactor = 1.0;
                        break;

                    case "S":
                    case "W":
                        tempFactor = -1.0;
                        break;

                    default:
                        tempFactor = 0;
                        break;
                }
                
                var tempLocnDecimal = tempFactor*(tempDegrees + tempMinutes/60);

                tempLocn = $"{tempLocnDecimal}";

            }
            else {
                // The literal 0 is formatted, so callers always receive a number string even when
                // nothing matched.
                tempLocn = $"{0}";
            }

            return tempLocn;
        }

        /// <summary>
        /// Empty input gives an empty string; other text is parsed by Convert.ToDateTime under the
        /// current culture and written as eight digits, year then month then day.
        /// </summary>
        public static string Convert_DateTime_To_ADIF_Date(string theDateTimeString) {
            DateTime tempDateTime;
            string tempADIF_DateTime;
            //=======================================================
            if (theDateTimeString.Length > 0) {
                tempDateTime = Convert.ToDateTime(theDateTimeString);
                tempADIF_DateTime = $"{tempDateTime:yyyyMMdd}";
            }
            else {
                tempADIF_DateTime = "";
            }

            return tempADIF_DateTime;
        }

        /// <summary>
        /// Unlike the date helper this has no empty check, so an empty string throws a
        /// FormatException. HH gives a 24-hour clock.
        /// </summary>
        public static string Convert_DateTime_To_ADIF_Time(string theDateTimeString) {
            DateTime tempDateTime = Convert.ToDateTime(theDateTimeString);
            string tempTimeString = $"{tempDateTime:HHmmss}";

            return tempTimeString;
        }

        /// <summary>
        /// Builds a display string from a fixed-width date (year, month, day as 8 digits) and time
        /// (6 digits). Either part falls back to the constant default when empty. Non-empty strings
        /// must hold at least 8 and 6 characters, or Substring throws; a four-digit time therefore
        /// fails. The output uses the current culture's abbreviated month name.
        /// </summary>
        public static string Convert_DateAndTime_to_DateTime(string theDateString, string theTimeString) {
            string tempDateTimeString;
            DateTime tempDateTime;
            //=======================================================
            string tempDateString = theDateString.Length > 0 ? theDateString : "19000101";
            string tempTimeString = theTimeString.Length > 0 ? theTimeString : "000000";
            string tempYear = tempDateString.Substring(0, 4);
            string tempMonth = tempDateString.Substring(4, 2);
            string tempDay = tempDateString.Substring(6, 2);
            string tempHour = tempTimeString.Substring(0, 2);
            string tempMinute = tempTimeString.Substring(2, 2);
            string tempSecond = tempTimeString.Substring(4, 2);
            // DateTime's constructor throws on out-of-range parts, such as month 13 or hour 24.
            tempDateTime = new DateTime(Convert.ToInt32(tempYear), Convert.ToInt32(tempMonth),
                                        Convert.ToInt32(tempDay),
                                        Convert.ToInt32(tempHour), Convert.ToInt32(tempMinute),
                                        Convert.ToInt32(tempSecond));
            tempDateTimeString = $"{tempDateTime:yyyy-MMM-dd HH:mm:ss}";

            return tempDateTimeString;
        }

        /// <summary>
        /// Maps a frequency in MHz to a band label by checking upper bounds in ascending order,
        /// where the first bound the value fits wins. Example: 14.074 fails every bound up to
        /// 10.150 and passes "&lt;= 14.350", giving "20m". Values between bands fall into the next
        /// band up, so 8.0 gives "30m". Bounds are inclusive through 54 MHz and exclusive from
        /// there on. Below 0.100 gives "LO", and 250000 or above gives "HI". Unparseable text
        /// throws.
        /// </summary>
        public static string Convert_Band_MHz_to_Wavelength(string theBandMHz) {
            double tempBand_MHz = Convert.ToDouble(theBandMHz);
            string tempWavelengthMeters;
            //=======================================================
            if (tempBand_MHz < 0.100)
                tempWavelengthMeters = "LO";
            else if (tempBand_MHz <= 0.137)
                tempWavelengthMeters = "2190m";
            else if (tempBand_MHz <= 0.479)
                tempWavelengthMeters = "630m";
            else if (tempBand_MHz <= 0.504)
                tempWavelengthMeters = "560m";
            else if (tempBand_MHz <= 2.000)
                tempWavelengthMeters = "160m";
            else if (tempBand_MHz <= 4.000)
                tempWavelengthMeters = "80m";
            else if (tempBand_MHz <= 5.410)
                tempWavelengthMeters = "60m";
            else if (tempBand_MHz <= 7.300)
                tempWavelengthMeters = "40m";
            else if (tempBand_MHz <= 10.150)
                tempWavelengthMeters = "30m";
            else if (tempBand_MHz <= 14.350)
                tempWavelengthMeters = "20m";
            else if (tempBand_MHz <= 18.168)
                tempWavelengthMeters = "17m";
            else if (tempBand_MHz <= 21.450)
                tempWavelengthMeters = "15m";
            else if (tempBand_MHz <= 24.990)
                tempWavelengthMeters = "12m";
            else if (tempBand_MHz <= 27.900)
                tempWavelengthMeters = "11m";
            else if (tempBand_MHz <= 29.700)
                tempWavelengthMeters = "10m";
            else if (tempBand_MHz <= 54.000)
                tempWavelengthMeters = "6m";
            else if (tempBand_MHz < 148.000)
                tempWavelengthMeters = "2m";
            else if (tempBand_MHz < 225.000)
                tempWavelengthMeters = "1.25m";
            else if (tempBand_MHz < 450.000)
                tempWavelengthMeters = "70cm";
            else if (tempBand_MHz < 928.000)
                tempWavelengthMeters = "33cm";
            else if (tempBand_MHz < 1300.000)
                tempWavelengthMeters = "23cm";
            else if (tempBand_MHz < 2450.000)
                tempWavelengthMeters = "13cm";
            else if (tempBand_MHz < 3500.000)
                tempWavelengthMeters = "9cm";
            else if (tempBand_MHz < 5925.000)
                tempWavelengthMeters = "6cm";
            else if (tempBand_MHz < 10500.000)
                tempWavelengthMeters = "3cm";
            else if (tempBand_MHz < 24250.000)
                tempWavelengthMeters = "1.25cm";
            else if (tempBand_MHz < 47200.000)
                tempWavelengthMeters = "6mm";
            else if (tempBand_MHz < 81000.000)
                tempWavelengthMeters = "4mm";
            else if (tempBand_MHz < 120020.000)
                tempWavelengthMeters = "2.5mm";
            else if (tempBand_MHz < 149000.000)
                tempWavelengthMeters = "2mm";
            else if (tempBand_MHz < 250000.000)
                tempWavelengthMeters = "1mm";
            else
                tempWavelengthMeters = "HI";

            return tempWavelengthMeters;
        }

        /// <summary>
        /// Multiplies by 1000 and casts to long, which truncates toward zero instead of rounding:
        /// "14074.5" becomes "14074500". Any parse or conversion failure returns "".
        /// </summary>
        public static string Convert_Frequency_KHz_to_Hz(string theFrequencyKHzString) {
            double tempFrequencyKHz;
            long tempFrequencyHz;
            string tempFrequencyHzString;
            //=======================================================
            try {
                tempFrequencyKHz = Convert.ToDouble(theFrequencyKHzString);
                tempFrequencyHz = (long)(tempFrequencyKHz*1000.0);
                tempFrequencyHzString = Convert.ToString(tempFrequencyHz);
            }
            catch {
                tempFrequencyHzString = "";
            }
            return tempFrequencyHzString;
        }

        /// <summary>
        /// Turns a power string into a whole number as text. The checks are case-sensitive
        /// substring tests run in order, so "NNN" must come before "NN", and both before "N". Any
        /// letter found decides the result regardless of digits beside it, so "5E" gives 500. Empty
        /// input gives "0".
        /// </summary>
        public static string ConvertPower(string thePower) {
            //=======================================================
            int pwr;
            if (thePower.Contains("NNN"))
                pwr = 999;
            else if (thePower.Contains("NN"))
                pwr = 99;
            else if (thePower.Contains("K"))
                pwr = 1000;
            else if (thePower.Contains("W"))
                pwr = 1000;
            else if (thePower.Contains("A"))
                pwr = 100;
            else if (thePower.Contains("E"))
                pwr = 500;
            else if (thePower.Contains("N"))
                pwr = 999;
            else if (thePower.Length > 0) {
                // Text with none of the letters must be a plain integer; anything else, such as
                // "5.5", falls back to 100.
                try {
                    pwr = Convert.ToInt32(thePower);
                } catch {
                    pwr = 100;
                }
            }
            else
                pwr = 0;
            return pwr.ToString();
        }

        /// <summary>
        /// Example: "14.074" times 1000000 gives 14074000, and the cast drops any fraction. A
        /// failure returns "".
        /// </summary>
        public static string Convert_Frequency_MHz_to_Hz(string theFrequencyMHzString) {
            double tempFrequencyMHz;
            long tempFrequencyHz;
            string tempFrequencyHzString;
            //=======================================================
            try {
                tempFrequencyMHz = Convert.ToDouble(theFrequencyMHzString);
                tempFrequencyHz = (long)(tempFrequencyMHz*1000000);
                tempFrequencyHzString = Convert.ToString(tempFrequencyHz);
            }
            catch {
                tempFrequencyHzString = "";
            }
            return tempFrequencyHzString;
        }

        /// <summary>
        /// Example: "14074000" becomes "14.074". Formatting follows the current culture, and a
        /// failure returns "".
        /// </summary>
        public static string Convert_Frequency_Hz_to_MHz(string theFrequencyHzString) {
            double tempFrequencyHz;
            double tempFrequencyMHz;
            string tempFrequencyMHzString;
            //=======================================================
            try {
                tempFrequencyHz = Convert.ToDouble(theFrequencyHzString);
                tempFrequencyMHz = tempFrequencyHz/1000000;
                tempFrequencyMHzString = Convert.ToString(tempFrequencyMHz);
            }
            catch {
                tempFrequencyMHzString = "";
            }
            return tempFrequencyMHzString;
        }

        /// <summary>
        /// Sets one field on a record and adds the column first when the record's table lacks it.
        /// The table argument is overwritten with the record's own table, so whatever the caller
        /// passed is ignored and the caller's variable is updated. A new column gets DataColumn's
        /// default string type, and theFieldType is stored under "TypeCode" in its extended
        /// properties. CreateSection reads that back when it has no order list. Adding a column
        /// changes the whole table, so other rows get DBNull there.
        /// </summary>
        public static void CreateDataItem(ref DataTable theADIF_Table, ref DataRow theADIF_Record, string theFieldName,
                                          string theFieldValue, string theFieldType = "") {

            theADIF_Table = theADIF_Record.Table;
            if (theADIF_Table.Columns.Contains(theFieldName)) {
                // An existing column keeps its original TypeCode; only the value is replaced.
                theADIF_Record[theFieldName] = theFieldValue;
            }
            else {
                var tempColumn = new DataColumn();
                tempColumn.ColumnName = theFieldName;
                tempColumn.ExtendedProperties.Add("TypeCode", theFieldType);
                theADIF_Table.Columns.Add(tempColumn);
                theADIF_Record[theFieldName] = theFieldValue;
            }
        }

        /// <summary>
        /// Serialises one record into ADIF tags. With no order list, every column is written in
        /// schema order, including empty ones, which CreateField turns into bare "&lt;NAME&gt;"
        /// tags. With a SymbolTable, its Symbols rows set the order and type codes. Blank names,
        /// columns absent from the record and empty values are skipped. An empty terminator adds
        /// nothing; for example "EOR" appends "&lt;EOR&gt;" and a line break.
        /// </summary>
        public static string CreateSection(ref DataRow theADIF_Record, string theSectionTerminator,
                                           ref SymbolTable theFieldOrderList) {
            string tempSection = "";
            string tempField;
            DataRow tempSymbolRecord;
            string tempFieldName;
            string tempFieldValue;
            string tempDataType;
            string tempTypeCode;

            if (theFieldOrderList == null) {
                // Output all fields in schema order
                DataTable tempTable = theADIF_Record.Table;
                int tempCount = tempTable.Columns.Count;
                for (int tempIndex = 0; tempIndex < tempCount; tempIndex++) {
                    tempFieldName = tempTable.Columns[tempIndex].ColumnName;
                    // ToString on DBNull yields an empty string, so never-set columns appear as
                    // bare tags in this branch.
                    tempFieldValue = theADIF_Record[tempIndex].ToString();
                    if (tempTable.Columns[tempIndex].ExtendedProperties.Contains("TypeCode")) {
                        // Columns created outside CreateDataItem may lack the property, in which
                        // case the tag carries no type.
                        tempTypeCode = tempTable.Columns[tempIndex].ExtendedProperties["TypeCode"].ToString();
                    }
                    else {
                        tempTypeCode = "";
                    }

                    tempField = CreateField(tempFieldName, tempFieldValue, tempTypeCode);
                    tempSection += tempField;
                }
            }
            else {
                DataTable tempSymbolTable = theFieldOrderList.Symbols;
                for (int tempIndex = 0; tempIndex < tempSymbolTable.Rows.Count; tempIndex++) {
                    tempSymbolRecord = tempSymbolTable.Rows[tempIndex];
                    tempFieldName = tempSymbolRecord["FieldName"].ToString();
                    tempDataType = tempSymbolRecord["DataTypeADIF"].ToString();
                    // The type code comes from the symbol row, not from the column's extended
                    // properties.
                    tempTypeCode = tempSymbolRecord["TypeCode"].ToString();
                    if (tempFieldName.Length > 0) {
                        if (theADIF_Record.Table.Columns.Contains(tempFieldName)) {
                            tempFieldValue = theADIF_Record[tempFieldName].ToString();
                            // Empty values are left out here, unlike the schema-order branch.
                            if (tempFieldValue.Length > 0) {
                                tempField = CreateField(tempFieldName, tempFieldValue, tempTypeCode);
                                tempSection += tempField;
                            }
                        }
                    }
                }
            }
            if (theSectionTerminator != string.Empty)
                tempSection += $"<{theSectionTerminator}>\r\n";

            return tempSection;
        }

        /// <summary>
        /// Writes one tag with the value's character count as the length. Example: ("BAND", "20m")
        /// gives "&lt;BAND:3&gt;20m" and a line break, and with type "S" gives
        /// "&lt;BAND:3:S&gt;20m". An empty value gives a bare "&lt;BAND&gt;" tag and ignores the
        /// type.
        /// </summary>
        public static string CreateField(string theName, string theValue = "", string theType = "") {
            string tempField;
            //=======================================================

            if (theValue.Length <= 0) {
                tempField = $"<{theName}>\r\n";
            }
            else if (theType.Length <= 0) {
                tempField = $"<{theName}:{theValue.Length}>{theValue}\r\n";
            }
            else {
                tempField = $"<{theName}:{theValue.Length}:{theType}>{theValue}\r\n";
            }

            return tempField;
        }

        public static string CreateVersion(string theADIF_Version) {
            string tempVersionString = CreateField("ADIF_VERS", theADIF_Version);

            return tempVersionString;
        }

        /// <summary>
        /// Uses local time rather than UTC; the 15-character value gives a tag starting
        /// "&lt;CREATED_TIMESTAMP:15&gt;".
        /// </summary>
        public static string CreateTimestamp() {
            string tempTimestampString;
            string tempTimestampValue = $"{DateTime.Now:yyyyMMdd HHmmss}";

            tempTimestampString = CreateField("CREATED_TIMESTAMP", tempTimestampValue);
            return tempTimestampString;
        }

        public static string CreateProgramID(string theProgramName) {
            string tempProgramIDString = CreateField("PROGRAMID", theProgramName);

            return tempProgramIDString;
        }

        public static string CreateProgramVersion(string theProgramVersion) {
            string tempProgramVersionString = CreateField("PROGRAMVERSION", theProgramVersion);

            return tempProgramVersionString;
        }

        /// <summary>
        /// Public, static and not readonly, so any code can replace it; it is built once from the
        /// three column names passed to the StringVector constructor.
        /// </summary>
        public static StringVector m_TranslateTableFields = new StringVector(new string[] {"SourceName", "TargetName", "Translation"});

        /// <summary>
        /// Reads tags from theADIF_File starting at theParseIndex and stores each value into the
        /// matching column of the record. Text before each tag is appended to theADIF_Comments.
        /// Names missing from the record's table are logged and skipped. The method returns the
        /// index just past the first field whose name matches theStopFieldName. It returns a
        /// negative value when no further '&lt;' exists, or whatever non-positive index GetField
        /// gives, so callers can feed a positive result back as the next start.
        /// </summary>
        public static int GetSection(ref DataRow theADIF_Record, ref string theADIF_Comments, ref string theADIF_File, string theStopFieldName,
                                     int theParseIndex) {
            var tempFieldTable = theADIF_Record.Table;
            string tempFieldName;
            string tempFieldValue;
            string tempFieldType;
            int tempAdvanceIndex;
            int tempFoundIndex;

            // The stop name is used as a regular expression, case-insensitive and unanchored, so
            // any field name containing a match also stops the scan.
            var tempStopField = new Regex(theStopFieldName, RegexOptions.IgnoreCase);

            tempAdvanceIndex = theParseIndex;
            for (;;) {
                // A negative result here means the text ended before the stop field, and it is
                // returned directly.
                tempFoundIndex = theADIF_File.IndexOf("<", tempAdvanceIndex);
                if (tempFoundIndex < 0) {
                    return tempFoundIndex;
                }
                // Comments are appended, never reset, so text from several calls piles up unless
                // the caller clears the string.
                if (tempFoundIndex > tempAdvanceIndex)
                    theADIF_Comments = theADIF_Comments + theADIF_File.Substring(tempAdvanceIndex, tempFoundIndex - tempAdvanceIndex);

                tempAdvanceIndex = tempFoundIndex;
                tempFieldName = "";
                tempFieldValue = "";
                tempFieldType = "";
                // GetField scans again from the same '<', so tempFoundIndex and tempAdvanceIndex
                // agree here.
                tempAdvanceIndex = GetField(ref tempFieldName, ref tempFieldValue, ref tempFieldType, ref theADIF_File, tempFoundIndex);
                if (tempAdvanceIndex > 0) {
                    // Values are stored as the raw strings GetField extracted; no type conversion
                    // is done.
                    if (tempFieldTable.Columns.Contains(tempFieldName))
                        theADIF_Record[tempFieldName] = tempFieldValue;
                    else {
                        Globals.Journal.Write(string.Format("ADIF Field Name {0} NOT FOUND in ADIF Record Schema", tempFieldName));
                    }
                    var tempRecordString1 = Database.Display_DataRow(ref theADIF_Record, 0);
                    var tempHold = tempRecordString1;
                    tempRecordString1 = "";
                    if (tempStopField.IsMatch(tempFieldName)) {
                        string tempRecordString = Database.Display_DataRow(ref theADIF_Record, 3);
                        tempHold = tempRecordString;
                        tempRecordString = "";
                        return tempAdvanceIndex;
                    }
                }
                else {
                    string tempRecordString = Database.Display_DataRow(ref theADIF_Record, 3);
                    var tempHold = tempRecordString;
                    tempRecordString = "";
                    // No More Fields So We Are Done
                    return tempAdvanceIndex;
                }
            }
        }

        /// <summary>
        /// Parses the first tag at or after theIndex in one of the forms &lt;NAME&gt;,
        /// &lt;NAME:LEN&gt;value or &lt;NAME:LEN:TYPE&gt;value. The name is upper-cased. It returns
        /// the index just after the value, or just after '&gt;' for a bare tag. Example:
        /// "&lt;CALL:3&gt;ABC" from 0 finds '&gt;' at 7 and length 3, so the value is "ABC" and the
        /// result is 11. If no '&lt;' or no later '&gt;' exists, the negative IndexOf result is
        /// returned.
        /// </summary>
        public static int GetField(ref string theName, ref string theValue, ref string theType, ref string theADIF_File, int theIndex) {
            int tempStart = theADIF_File.IndexOf('<', theIndex);
            if (tempStart < 0)
                return tempStart;
            int tempEnd = theADIF_File.IndexOf('>', tempStart);
            if (tempEnd < 0)
                return tempEnd;
            if (tempEnd <= tempStart)
                return -1;
            // This search is not limited to the tag, so it can find a colon beyond '>'; the
            // comparison below handles that case.
            int tempColon = theADIF_File.IndexOf(':', tempStart + 1);
            if (tempColon < 0)
                tempColon = tempEnd;
            // When the first colon is missing or lies past '>', the tag has no length part and is
            // read as a bare name with an empty value.
            if (tempEnd <= tempColon) {
                theName = theADIF_File.Substring(tempStart + 1, tempEnd - tempStart - 1).ToUpper();
                theType = "";
                theValue = "";
                return tempEnd + 1;
            }
            else {
                theName = theADIF_File.Substring(tempStart + 1, tempColon - tempStart - 1).ToUpper();
                int tempColon2 = theADIF_File.IndexOf(':', tempColon + 1);
                if (tempColon2 < 0)
                    tempColon2 = tempEnd;
                // The same check for a second colon: one found only after '>' (for example inside
                // the value) leaves the two-part form.
                if (tempEnd <= tempColon2) {
                    var tempLengthString = theADIF_File.Substring(tempColon + 1, tempEnd - tempColon - 1);
                    // Convert.ToInt32 throws on a non-numeric length, and Substring throws if the
                    // length runs past the end of the text.
                    int tempLength = Convert.ToInt32(tempLengthString);
                    theType = "";
                    theValue = theADIF_File.Substring(tempEnd + 1, tempLength);
                    return (tempEnd + tempLength + 1);
                }
                else {
                    var tempLengthString = theADIF_File.Substring(tempColon + 1, tempColon2 - tempColon - 1);
                    int tempLength = Convert.ToInt32(tempLengthString);
                    theType = theADIF_File.Substring(tempColon2 + 1, tempEnd - tempColon2 - 1);
                    theValue = theADIF_File.Substring(tempEnd + 1, tempLength);
                    return (tempEnd + tempLength + 1);
                }
            }
        }

        /// <summary>
        /// Fills header fields from the collected comment text, but only when PROGRAMID is still
        /// empty. The row's table must contain the PROGRAMID, PROGRAMVERSION, CONTEST_NAME,
        /// CONTEST_DATE and CREATED_TIMESTAMP columns the first branch writes, or the DataRow
        /// indexer throws an ArgumentException. The result is always 0.
        /// </summary>
        public static int GetComments(ref DataRow theADIF_HeaderRecord, string theComments) {
            int tempOK;
            //=======================================================
            var tempFieldTable = theADIF_HeaderRecord.Table;
            if ((theADIF_HeaderRecord["PROGRAMID"].ToString().Length) <= 0) {
                string tempProgName1 = "N1MM Logger";
                // The name is a regular expression searched anywhere in the comments and is
                // case-sensitive.
                var tempMatch = Regex.Match(theComments,tempProgName1);
                if (tempMatch.Success) {
                    string tempProgName2 = "N1MM_Logger";
                    theADIF_HeaderRecord["PROGRAMID"] = tempProgName2;
                    // Takes the first "V" followed by digits with up to two dotted parts anywhere
                    // in the comments, for example "V1.2.3".
                    string tempVersionPattern = @"V[0-9]+(\.[0-9]+)?(\.[0-9]+)?";
                    tempMatch = Regex.Match(theComments, tempVersionPattern);
                    if (tempMatch.Success) {
                        var tempString = tempMatch.Value;
                        theADIF_HeaderRecord["PROGRAMVERSION"] = tempString;
                    }
                    
                    string tempContestNamePattern =
                        @"(Contest Name:)\s+([A-Za-z0-9_\-]+)\s*-\s*([0-9]+-[0-9]+-[0-9]+)";
                        // A few Hardcode fieldnames below for nicer source list display when sorting by name
                    tempMatch = Regex.Match(theComments, tempContestNamePattern);
                    Group tempGroup;
                    // The match is not checked, so when the contest line is absent both groups are
                    // empty and both fields are written as empty strings.
                    tempGroup = tempMatch.Groups[2];
                    var tempContestName = AppPrefixName(tempProgName2, "CONTEST_NAME");
                    var tempNameString = tempGroup.Value;
                    theADIF_HeaderRecord["CONTEST_NAME"] = tempNameString;
                    tempContestName = AppPrefixName(tempProgName2, "CONTEST_DATE");
                    tempGroup = tempMatch.Groups[3];
                    theADIF_HeaderRecord["CONTEST_DATE"] = tempGroup.Value;
                    
                    
                    // The greedy capture runs to the last "Z" on the line, and Convert.ToDateTime
                    // throws if that text does not parse.
                    string tempCreatedPattern = @"generated @\s+(.*)Z";
                    tempMatch = Regex.Match(theComments,tempCreatedPattern);
                    if (tempMatch.Success) {
                        tempGroup = tempMatch.Groups[1];
                        var tempDateTime = Convert.ToDateTime(tempGroup.Value);
                        // Rewritten in the same layout CreateTimestamp produces, so parsed and
                        // generated timestamps compare alike.
                        string tempDateTimeString = $"{tempDateTime:yyyyMMdd HHmmss}";

                        tempContestName = "CREATED_TIMESTAMP";
                        theADIF_HeaderRecord["CREATED_TIMESTAMP"] = tempDateTimeString;
                    }

                }
                // This check runs even when the first name matched, so if both names occur in the
                // comments, this one overwrites PROGRAMID and PROGRAMVERSION.
                tempProgName1 = "DX4WIN";
                tempMatch = Regex.Match(theComments,tempProgName1);
                if (tempMatch.Success) {
                    string tempProgName2 = "DX4WIN";
                    theADIF_HeaderRecord["PROGRAMID"] = tempProgName2;
                    string tempVersionPattern = @"V[0-9]+(\.[0-9]+)?(\.[0-9]+)?";
                    tempMatch = Regex.Match(theComments, tempVersionPattern);
                    if (tempMatch.Success) {
                        var tempString = tempMatch.Value;
                        theADIF_HeaderRecord["PROGRAMVERSION"] = tempString;
                    }
                    

                }



            }
            tempOK = 0;
            return tempOK;
        }
    }
}
