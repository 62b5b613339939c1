/*
 * Builds and queries DXCC country data. Two methods fetch an ARRL country list page and an
 * outgoing QSL bureau page over HTTPS and save them under the configuration directory.
 * GenerateMembersOnlyList and Generate_XML_CountryCodeFile then parse those saved files into three
 * XML lookup documents and four comma-separated code lists, which are written back to the
 * configuration. Callsign lookups go the other way: GetCallsignPrefixList splits a callsign into
 * portions, and GetCountryInfo tries each one against a Prefix/DXCC/Location database, trimming
 * characters until a row joins. The state-county helpers map a state and county to a section name
 * through a "key=value;" table read from the configuration.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text.RegularExpressions;
using System.IO;
using System.Xml;

namespace DRADAVAN
{
    /// <summary>
    /// Holds only static methods and no fields, so calls share state only through
    /// Globals.ConfigFile, the files it names and the database path passed in.
    /// </summary>
    class LocationManager
    {
		/// <summary>
		/// Download_ARRL_DXCC_List
        /// </summary>
		public static string Download_ARRL_DXCC_CountryList(ref string theStatus,
															ref string theError)
		{
			// Reads the URL and the file name from the "URL" configuration section; if either is
			// missing, it returns an empty string with theError set. The path is joined by plain
			// string concatenation, so the configuration directory value has to end with its own
			// separator.
			AppErrorCode appErrorCode;
			string theHtml = "";
			string  myURL = "";
			string myFilename = "";
			string myFullpath = "";

			myURL = Globals.ConfigFile.GetParameter ("URL", "ARRL.DXCC_CountryList.URL");
			if (myURL.Length <= 0) {
				theError = "ARRL DXCC Country List URL Not in Configuration File";
				return theHtml;
			}
			myFilename = Globals.ConfigFile.GetParameter ("URL", "ARRL.DXCC_CountryList.File");
			if (myFilename.Length <= 0) {
				theError = "ARRL DXCC Country List Filename Not in Configuration File";
				return theHtml;
			}
			myFullpath = Globals.ConfigFileDirectory + myFilename;

			// The file is overwritten only when the download reports success.
			appErrorCode = HTML.HTML_GetHttps (ref theHtml, myURL);
			// On failure the returned string is whatever HTML_GetHttps left in theHtml, and
			// theError carries the message.
			if (appErrorCode != AppErrorCode.APP_OK) {
				theError = "ARRL DXCC Country List Download Failed";
				return theHtml;
			}
			
			// This saved copy is what Generate_XML_CountryCodeFile reads, so the download has to
			// run before regeneration for new data to take effect.
			File.WriteAllText (myFullpath, theHtml);
			return theHtml;
		}

		/// <summary>
		/// Download_ARRL_QSL_Bureau_Outgoing
		/// </summary>
		public static string Download_ARRL_QSL_Bureau_Outgoing(ref string theStatus,
															   ref string theError)
		{
			// Follows the same flow as the country list download but uses the outgoing QSL bureau
			// keys; GenerateMembersOnlyList reads the file saved here under the same ".File" key.
			AppErrorCode appErrorCode;
			string theHtml = "";
			string myURL = "";
			string myFilename = "";
			string myFullpath = "";

			myURL = Globals.ConfigFile.GetParameter ("URL", "ARRL.QSL_Bureau.Outgoing.URL");
			if(myURL.Length <= 0) {
				theError = "ARRL Outgoing QSL Bureau URL Not in Configuration File";
				return theHtml;
			}
			myFilename = Globals.ConfigFile.GetParameter ("URL", "ARRL.QSL_Bureau.Outgoing.File");
			if(myFilename.Length <= 0) {
				theError = "ARRL Outgoing QSL Bureau Filename Not in Configuration File";
				return theHtml;
			}
			myFullpath = Globals.ConfigFileDirectory + myFilename;
			
			// The returned code is checked here too, so the saved file is written only when
			// HTML_GetHttps succeeds.
			appErrorCode = HTML.HTML_GetHttps (ref theHtml, myURL);
			if (appErrorCode != AppErrorCode.APP_OK) {
				theError = "ARRL Outgoing QSL Bureau Download Failed";
				return theHtml;
			}
			
			File.WriteAllText (myFullpath, theHtml);
			return theHtml;
		}

		/// <summary>
		/// GenerateMembersOnlyList
		/// </summary>
		public static ArrayList GenerateMembersOnlyList(ref string theStatus,
						                                ref string theError)
		{
			// Reads the saved bureau page from disk rather than downloading it, so the outgoing
			// bureau download must have run at least once. A missing key or missing file sets
			// theError and returns an empty list; a page without the marker text returns an empty
			// list with no error.
			string theHtml = "";
			string myHtmlText = "";
			string myFilename = "";
			string myFullpath = "";
			const string section_only_to_members = "only to members";
			const string section_table_begins = "<table>";
			const string section_table_ends = "</table>";
			const string parse_data = "<td>(.+?)</td>";
			int beginIndex = 0;
			int endIndex = 0;
			ArrayList membersOnlyList = new ArrayList ();

			// Load ARRL QSL Outgoing Bureau Data int HTML
			myFilename = Globals.ConfigFile.GetParameter ("URL", "ARRL.QSL_Bureau.Outgoing.File");
			if(myFilename.Length <= 0) {
				theError = "ARRL QSL Outgoing QSU Bureau Filename Not in Configuration File";
				return membersOnlyList;
			}
			myFullpath = Globals.ConfigFileDirectory + myFilename;
			if (File.Exists (myFullpath)) {
				theHtml = File.ReadAllText (myFullpath);
			} else {
				theError = string.Format ("ARRL QSL Outgoing QSU Bureau Filename {0} Does Not Exist", myFullpath);
				return membersOnlyList;
			}

			// Parse main section that has content text
			if ((beginIndex = theHtml.IndexOf (section_only_to_members)) >= 0) {
				if((beginIndex = theHtml.IndexOf (section_table_begins, beginIndex)) >= 0) {
					if((endIndex = theHtml.IndexOf (section_table_ends, beginIndex)) >= 0) {
						myHtmlText = theHtml.Substring (beginIndex, (endIndex - beginIndex));
					} else {
						myHtmlText = theHtml.Substring (beginIndex);
					}
				}

				// Split into ARRL entities based on table cells
				MatchCollection matchCollection = Regex.Matches (myHtmlText, parse_data);
				int mc = matchCollection.Count;
				for(int i=0; i<mc; ++i) {
					Match match = matchCollection [i];
					string theEntity = match.Groups [1].Value;
					if (theEntity.Length > 1)
						membersOnlyList.Add (theEntity);
				}
			}

			return membersOnlyList;
		}

		///<summary>
		/// Generate_XML_CountryCodeFile
		/// </summary>
		public static string Generate_XML_CountryCodeFile(ref string theStatus,
														  ref string theError)
		{
			// Parses the saved ARRL country list into per-entity records, then writes three XML
			// documents and four QSL code lists. The returned string is a status log of every
			// parsed line, not file contents. theError must arrive empty, because any text already
			// in it makes the members-only check below return at once.
			string myStatus = "";
			string myFilename = "";
			string myFullpath = "";
			string myText = "";
			string mySection = "";
			string myOuter = "";
			string myHTML = "";
			string theBureauOK = "";
			string theBureauMembersOnly = "";
			string theUSA = "";
			string the3rdPartyTraffic = "";
			string QSL_Bureau_DXCC_Codes = "";
			string USA_DXCC_Codes = "";
			string QSL_BureauMembersOnly_DXCC_Codes = "";
			string thirdPartyTraffic_DXCC_Codes = "";

			ArrayList membersOnlyList = null;

			XmlElement myElement = null;
			XmlElement rootElement = null;

			XmlDocument xml_DXCC_Codes = XML.XML_CreateDocument ("DXCC_Codes", "");
			XmlDocument xml_CountryNames = XML.XML_CreateDocument ("CountryNames", "");
			XmlDocument xml_MasterPrefixes = XML.XML_CreateDocument ("MasterPrefixes", "");

			// Runs first so the members-only names are known before the entity loop; on its
			// failure this returns an empty string, since myText has not been read yet.
			membersOnlyList = GenerateMembersOnlyList (ref theStatus, ref theError);
			if(theError.Length > 0)
				return myText;

			mySection = "URL";
			myFilename = Globals.ConfigFile.GetParameter (mySection, "ARRL.DXCC_CountryList.File");
			if (myFilename.Length <= 0) {
				theError = string.Format ("Parameter {0} NOT FOUND in Section {1} of Configuration File", 
				                          "ARRL.DXCC_CountryList.File", mySection);
				return myText;
			}
			myFullpath = Globals.ConfigFileDirectory + myFilename;
			if (!File.Exists (myFullpath)) {
				theError = string.Format ("ARRL DXCC Country List Filename {0} Does Not Exist", myFullpath);
				return myText;
			}
			myText = File.ReadAllText (myFullpath);

			// Only text ending in whitespace, three digits and a CRLF pair counts as an entity
			// line, so a file saved with bare LF line endings yields no matches.
			const string parseArrlCountryList 	= @"(.*\s\d{3})\r\n";
			// Master prefix pattern: the first run of two or more word characters, else a single
			// capital letter; "*VP2E" yields "VP2E" and "#K" yields "K".
			const string prefixParse			= @"\w{2,}|[A-Z]";
			const string countryParse			= @"(\S+(\s\S+)*)";
			const string myCountryName			= @"([A-Z]\S*(\s\S+)*)";
			const string ituzoneParse			= @"([A-Z/]+)";
			const string contParse				= @"(\S+)";
			const string numberParse			= @"(\d{3})";

			const string nextField				= @"\s{2,}";
            const string intervalStr            = @"\s{1,}";

            const int NUM_FIELDS = 11;
            string fieldPattern = "";
            // Runs for 0 through 11, building twelve placeholders, one per argument in the format
            // call that follows.
            for (int index=0; index<=NUM_FIELDS; index++) fieldPattern = fieldPattern + "{" + index.ToString() + "}";
			
			// Format Templates
			string columnFormat = String.Format (fieldPattern,        // "{0}{1}{2}{3}{4}{5}{6}{7}{8}{9}{10}{11}"
			                                                   nextField,
			                                                   countryParse,
			                                                   nextField,
			                                                   myCountryName,
			                                                   nextField,
			                                                   ituzoneParse,
			                                                   nextField,
			                                                   contParse,
			                                                   nextField,
			                                                   contParse,
			                                                   intervalStr,
			                                                   numberParse);

			// Parse .
			MatchCollection matchCollection = Regex.Matches (myText, parseArrlCountryList);

			int lineMatchCount = matchCollection.Count;

			myStatus = String.Format ("Line Match Count={0}\r\n", lineMatchCount);

			// Loop through ARRL Country List
			for (int i=0; i<matchCollection.Count; ++i) {
				Match match = matchCollection[i];

				string arrlCountryLine = match.Groups[1].Value;
				// In the column pattern every field is preceded by two or more whitespace
				// characters, except the last, which needs one. It has eight capture groups
				// because the prefix and name patterns each contribute two. The indexes read below
				// are 1 for the prefix column, 3 for the name, 5 to 7 for the next three columns
				// and 8 for the three-digit code.
				Match parseColumn = Regex.Match (arrlCountryLine, columnFormat);
				int columns = parseColumn.Groups.Count;
				myStatus += String.Format("Line[{0}], Groups={1}, {2}\r\n", i, columns, parseColumn.Value);

				if (columns >= 9) {
					string prf			= parseColumn.Groups [1].Value;
					string country		= parseColumn.Groups [3].Value;
					string cont			= parseColumn.Groups [5].Value;
					string itu			= parseColumn.Groups [6].Value;
					string cqz			= parseColumn.Groups [7].Value;
					string dxcc			= parseColumn.Groups [8].Value;

					Match marks = Regex.Match (prf, prefixParse);
					string mc = marks.Value;

					// "*" marks entities served by the QSL Bureau
					if (prf.IndexOf('*')>=0) {
						theBureauOK = "Y";
						QSL_Bureau_DXCC_Codes += String.Format("{0},", dxcc);
					} else {
						theBureauOK = "N";
					}
					
					// "#" marks entities allowing third party traffic
					if (prf.IndexOf('#')>=0) {
						the3rdPartyTraffic = "Y";
						thirdPartyTraffic_DXCC_Codes += String.Format("{0},", dxcc);
					} else {
						the3rdPartyTraffic = "N";
					}
					
					// lookup QSL DXCC code
					foreach (string r in membersOnlyList) {
						theBureauMembersOnly = "N";
						if (country.IndexOf (r) >= 0) {
							theBureauMembersOnly = "Y";
							QSL_BureauMembersOnly_DXCC_Codes += String.Format("{0},", dxcc);
							break;
						} 
					}

					// USA
					theUSA = "N";
					// Only the master prefix is checked, so an entity is not flagged when its
					// column starts with another prefix, even if a later prefix there begins with
					// "K".
					if (mc.StartsWith ("K")) {
						theUSA = "Y";
						USA_DXCC_Codes += String.Format("{0},", dxcc);
					}

					// Each entity appends a block to the status log, so the returned string grows
					// with every parsed line.
					myStatus += String.Format ("  DXCC={0}, M-PFX=|{1}|, CTRY={2}, "
					                           + "Bureau={3}, Member={4}, USA={5}, "
					                           + "3rdParty={6}, PFXs=|{7}|, "
					                           + "CONT=|{8}|, UTUZ=|{9}|, "
					                           + "CQZ=|{10}|\r\n\r\n", 
					                           dxcc, 
					                           mc,
					                           country,
					                           theBureauOK,
					                           theBureauMembersOnly,
					                           theUSA,
					                           the3rdPartyTraffic,
					                           prf,
					                           cont,
					                           itu,
					                           cqz);

					
					// Build the XML file with DXCC Code, Country, Location, Prefixes
					string earlyExitChars 	= " &,()'/";
					// Element names start with "_" because XML names may not begin with a digit;
					// code "001" becomes element "_001", which CalculateMasterPrefix rebuilds by
					// padding to three digits. Every field is also kept as an attribute for
					// lookups.
					rootElement = xml_DXCC_Codes.DocumentElement;
					
					myElement = xml_DXCC_Codes.CreateElement ("_"+dxcc);
					myElement.InnerText= country;
					rootElement.AppendChild (myElement);
					myElement.SetAttribute ("DXCC", dxcc);
					myElement.SetAttribute ("CountryName", country);
					myElement.SetAttribute ("MasterPrefix", mc);
					myElement.SetAttribute ("Prefixes", prf);
					myElement.SetAttribute ("ITUzone", itu);
					myElement.SetAttribute ("CQzone", cqz);
					myElement.SetAttribute ("Continent", cont);
					myElement.SetAttribute ("QSL_BureauOK", theBureauOK);
					myElement.SetAttribute ("QSL_BureauMembersOnly", theBureauMembersOnly);
					myElement.SetAttribute ("USA", theUSA);
					myOuter = xml_DXCC_Codes.OuterXml;
					
					// XML file to allow search by Country Name
					myHTML = ReplaceInvalidCharacters (country, earlyExitChars, "_");
					// Country names become element names after each space, ampersand, comma,
					// parenthesis, apostrophe and slash is turned into "_", so "Antigua & Barbuda"
					// becomes "Antigua___Barbuda". Unlike the other two documents, no "_" is
					// prepended.
					myElement = xml_CountryNames.CreateElement (myHTML);
					rootElement = xml_CountryNames.DocumentElement;
					myElement.InnerText = dxcc;
					rootElement.AppendChild (myElement);
					myElement.SetAttribute ("DXCC", dxcc);
					myElement.SetAttribute ("CountryName", country);
					myElement.SetAttribute ("MasterPrefix", mc);
					myOuter = xml_DXCC_Codes.OuterXml;
					
					// XML file to allow search by Master Prefix
					myHTML = ReplaceInvalidCharacters (mc, earlyExitChars, "_");
					// Master prefixes get the same replacement plus a leading "_", since a prefix
					// such as "3A" begins with a digit. Entities sharing a master prefix become
					// sibling elements with the same name.
					myElement = xml_MasterPrefixes.CreateElement ("_"+myHTML);
					rootElement = xml_MasterPrefixes.DocumentElement;
					myElement.InnerText = dxcc;
					rootElement.AppendChild (myElement);
					myElement.SetAttribute ("DXCC", dxcc);
					myElement.SetAttribute ("CountryName", country);
					myElement.SetAttribute ("MasterPrefix", mc);
					myOuter = xml_DXCC_Codes.OuterXml;
				}
			}
			
			// Output ARRL Country Codes XML File
			mySection = "ARRL.DXCC_CountryCodeList.XML";
			myFilename = Globals.ConfigFile.GetParameter ("URL", mySection);
			// Each of the three outputs is saved only when its key is present. A missing key sets
			// theError, but the remaining files and the QSL parameters are still written, and a
			// later missing key overwrites the earlier message.
			if (myFilename.Length > 0) {
				myFullpath = Globals.ConfigFileDirectory + myFilename;
				xml_DXCC_Codes.Save (myFullpath);
			} else {
				theError = string.Format ("Parameter {0} NOT FOUND in Section {1} of Configuration File", 
				                          mySection, "URL");
			}
			
			// Output ARRL Country Names XML File
			mySection = "ARRL.DXCC_CountryNameList.XML";
			myFilename = Globals.ConfigFile.GetParameter ("URL", mySection);
			myFullpath = Globals.ConfigFileDirectory + myFilename;
			if (myFilename.Length > 0) {
				myFullpath = Globals.ConfigFileDirectory + myFilename;
				xml_CountryNames.Save (myFullpath);
			} else {
				theError = string.Format ("Parameter {0} NOT FOUND in Section {1} of Configuration File", 
				                          mySection, "URL");
			}   
			
			// Output ARRL Master Prefix XML List
			mySection = "ARRL.DXCC_MasterPrefixList.XML";
			myFilename = Globals.ConfigFile.GetParameter ("URL", mySection);
			myFullpath = Globals.ConfigFileDirectory + myFilename;
			if (myFilename.Length > 0) {
				myFullpath = Globals.ConfigFileDirectory + myFilename;
				xml_MasterPrefixes.Save (myFullpath);
			} else {
				theError = string.Format ( "Parameter {0} NOT FOUND in Section {1} of Configuration File", 
				                           mySection, "URL");
			}
			
			// Output ARRL Country Codes
			mySection = "QSL";
			// The four code lists are written to the "QSL" section even when no line parsed, in
			// which case each is stored as an empty string.
			Globals.ConfigFile.SetParameter (mySection, "USA_DXCC_Codes", USA_DXCC_Codes, "", 41);
			Globals.ConfigFile.SetParameter (mySection, "QSL_Bureau_DXCC_Codes", QSL_Bureau_DXCC_Codes, "", 41);
			Globals.ConfigFile.SetParameter (mySection, "QSL_BureauMembersOnly_DXCC_Codes", QSL_BureauMembersOnly_DXCC_Codes, "", 41);
			Globals.ConfigFile.SetParameter (mySection, "3rdPartyTraffic_DXCC_Codes", thirdPartyTraffic_DXCC_Codes, "", 41);
			
			return myStatus;
		}

		/// <summary>
		/// Replaces each character found in theInvalidCharacters with the first character of
		/// theReplacementCharacter, so the length never changes. An empty input first becomes a
		/// single space, which turns into "_" when space is in the invalid set.
		/// theReplacementCharacter must hold at least one character for Substring(0,1) to succeed.
		/// </summary>
		static private string ReplaceInvalidCharacters(string theString, 
		                                               string theInvalidCharacters,
		                                               string theReplacementCharacter)
		{
			string myHTML = theString;
			if(myHTML.Length <= 0)
				myHTML = " ";
			
			// Length is reread each pass, but every replacement keeps it the same, so the index
			// stays aligned with the original characters.
			for (int i=0 ; i < myHTML.Length; ++i) {
				if (theInvalidCharacters.IndexOf (myHTML.Substring (i, 1)) >= 0) {
					if(i==0)
						myHTML = theReplacementCharacter.Substring (0,1) + myHTML.Substring (1);
					else
						myHTML = myHTML.Substring (0,i) + theReplacementCharacter.Substring (0,1) + myHTML.Substring (i+1);
				}
			}
			return myHTML;
		}

		//
		// XML_DXCC_CountryCodeList
		//
		public static string CalculateMasterPrefix (ref XmlDocument theXML_ARRL_DXCC_List,	// Must be initialized by calling code
		                                            string theDXCC_Code)
		{
			// Expects a document shaped like the DXCC_Codes one built by
			// Generate_XML_CountryCodeFile. The code is padded to three digits and prefixed with
			// "_", so "1" looks up "_001". It returns that node's MasterPrefix attribute, or ""
			// when no node is found.
			string myPrefix = "";

			XmlNode xmlNode;
			string xpath = "_" + theDXCC_Code.PadLeft (3, '0');
			
			xmlNode = XML.XML_GetDescendantNode (ref theXML_ARRL_DXCC_List, xpath, false);

			if (xmlNode == null)
				myPrefix = "";
			else
				myPrefix = xmlNode.Attributes ["MasterPrefix"].Value;
		
			return myPrefix;
		}

		// Join Prefix, DXCC, Location tables
		public static System.Data.DataRow GetJoin_Prefix_DXCC_Location (string theFullpath,
		                                               					string theCallsign)
		{
			// Performs a longest-match lookup: it queries the whole callsign, then drops the last
			// character and retries until a Prefix row joins to DXCC and Location. "W1AW" is tried
			// as "W1AW", "W1A", "W1", then "W". Returns null when no length matches, including for
			// an empty callsign.
			string myStatus = "";
			string prefix = "";
			System.Data.DataSet countryDataset = new System.Data.DataSet ();
			System.Data.DataTable countryTable = new System.Data.DataTable ();
			string myQuery = "";
			string callsignAndQuery = "";
			System.Data.DataRow dataRow = null;
			
			callsignAndQuery = theCallsign;
			
			while (callsignAndQuery.Length > 0) {
				prefix += String.Format ("Prefix={0}\r\n", callsignAndQuery);
				const string joinElements =	"SELECT * FROM Prefix,DXCC,Location " +
					"WHERE " +
						"Prefix='{0}' " +
						"AND DXCC.DXCCPrefix=Prefix.DXCCPrefix " +
						"AND Location.Location=Prefix.Location";
				
				// Doubling each single quote keeps a callsign containing "'" inside the SQL string
				// literal.
				myQuery = String.Format (joinElements, callsignAndQuery.Replace ("'", "''"));
				DatabaseError dbError = Adapter.Load_DataRow_From_Database_Using_Query (ref myStatus,
				                                                       					 ref dataRow,
				                                                      						 theFullpath,
				                                                      						 myQuery);
				
				// Success is decided only by whether dataRow comes back non-null.
				if (dataRow != null) {
					break;
				}
				
				callsignAndQuery = callsignAndQuery.Substring (0, (callsignAndQuery.Length - 1));
			}
			return dataRow;
		}
		
		// Return DXCC Code given a country code
		// Join DXCC, Location tables
		public static System.Data.DataRow GetJoin_DXCC_Location(string theFullpath,
		                                                        string theDXCC_CountryCode) 
		{
			// Looks up an entity by numeric DXCC code, taking the Location row marked as its
			// PrimeLocation. A code that does not parse as an integer, such as "" or "abc", is
			// searched as 0, and "007" parses to 7. Returns null when nothing matches.
			string myStatus = "";
			System.Data.DataSet countryDataset = new System.Data.DataSet ();
			System.Data.DataTable countryTable = new System.Data.DataTable ();
			string myQuery = "";
			int code_CountryCodeArg = 0; 

			System.Data.DataRow dataRow = null;
			
			try {
			    code_CountryCodeArg = Convert.ToInt32 (theDXCC_CountryCode);
			} catch {
				code_CountryCodeArg = 0;
			}
			myQuery = string.Format("SELECT * FROM DXCC,Location " +
			                              			"WHERE CountryCode={0} " +
			                               				"AND Location=PrimeLocation", code_CountryCodeArg);
			
			DatabaseError dbError = Adapter.Load_DataRow_From_Database_Using_Query (ref myStatus,
			                                                       					 ref dataRow,
			                                                      					 theFullpath,
			                                                      					 myQuery);
			
			return dataRow;
		}
		
		/// <summary>
		/// Resolves a whole callsign through the longest-match lookup and returns the DXCC prefix
		/// and the country code padded to three digits, so a stored 1 comes back as "001". On
		/// failure both outputs are cleared and APP_Error is returned. GetCallsignPrefixList uses
		/// it to give a lone digit portion its country prefix.
		/// </summary>
		public static AppErrorCode GetCountryPrefixAndCode(ref string theCountryPrefix,
		                                              	   ref string theCountryCode,
		                                              	   string theFullpath,
		                                              	   string theCallsign)
		{
			AppErrorCode appErrorCode = AppErrorCode.APP_OK;
			
			System.Data.DataRow myDataRow = GetJoin_Prefix_DXCC_Location(theFullpath, theCallsign);
			if(myDataRow != null) {
				appErrorCode = AppErrorCode.APP_OK;
				theCountryPrefix = myDataRow["Prefix.DXCCPrefix"].ToString ();
				theCountryCode = myDataRow["CountryCode"].ToString ().PadLeft (3, '0');
			} else {
				appErrorCode = AppErrorCode.APP_Error;
				theCountryPrefix = "";
				theCountryCode = "";
			}
			
			return appErrorCode;
		}
		
		// Get Country Name from Callsign
		public static AppErrorCode GetCountryInfo(ref string theCountryPrefix,
		                                   		  ref string theCountryCode,
		                                   		  ref string theDXCCname,
		                                   		  ref string theLocation,
		                                   		  ref string theContinent,
		                                   		  ref string theCQZone,
		                                   		  ref string theITUZone,
		                                   		  ref string theIOTA,
		                                   		  ref string theLatitude,
		                                   		  ref string theLongitude,
		                                   		  string theFullpath,
		                                   		  string theCallsign)
		{
			// Tries each portion from GetCallsignPrefixList in turn, shortest first, and fills
			// every output from the first portion that resolves. For "EA8/DL1ABC", "EA8" is tried
			// before "DL1ABC".
			AppErrorCode appErrorCode = AppErrorCode.APP_OK;
			
			if(theCallsign.Length <= 0) {
				appErrorCode = AppErrorCode.APP_Error;
				return appErrorCode;
			}
			
			System.Collections.ArrayList prefixList = GetCallsignPrefixList (theFullpath, theCallsign);
			
			for(int index=0; index < prefixList.Count; ++index) {
				string callsignProper = (string) prefixList[index];
				
				System.Data.DataRow myDataRow = GetJoin_Prefix_DXCC_Location(theFullpath, callsignProper);
				
				if(myDataRow != null) {
					appErrorCode = AppErrorCode.APP_OK;
					// The join requires DXCC.DXCCPrefix to equal Prefix.DXCCPrefix, so this is the
					// same value GetCountryPrefixAndCode reads from the Prefix side.
					theCountryPrefix = myDataRow["DXCC.DXCCPrefix"].ToString ();
					theCountryCode = myDataRow["CountryCode"].ToString ().PadLeft (3, '0');
					theDXCCname = myDataRow["DXCCName"].ToString ();
					theLocation = myDataRow["Prefix.Location"].ToString ();
					theContinent = myDataRow["Continent"].ToString ();
					theCQZone        = myDataRow["CQZone"].ToString ();
					theITUZone       = myDataRow["ITUZone"].ToString ();
					theIOTA          = myDataRow["IOTA"].ToString ();
					theLatitude      = myDataRow["Latitude"].ToString ();
					theLongitude     = myDataRow["Longitude"].ToString ();
					
					appErrorCode = AppErrorCode.APP_OK;
					return appErrorCode;
				}
				
				// Outputs are cleared after every unresolved portion, so they end empty only when
				// no portion resolves; a later success returns with its own values.
				appErrorCode = AppErrorCode.APP_Error;
				theCountryPrefix	= "";
				theCountryCode		= "";
				theDXCCname			= "";
				theLocation			= "";
				theContinent		= "";
				theCQZone			= "";
				theITUZone			= "";
				theIOTA				= "";
				theLatitude			= "";
				theLongitude		= "";
				
				appErrorCode = AppErrorCode.APP_Error;
			}
			
			return appErrorCode;
		}

		//
		// CALCULATING DERIVATIVE COUNTRY PREFIXES
		//
		public static System.Collections.ArrayList GetCallsignPrefixList(string theFullpath,
			                                                             string theCallsign)
		{	
			// Splits a callsign on "/" into portions ordered by increasing length, removing P, M,
			// MM and AM parts in any letter case. A portion that is a single digit then gets the
			// country prefix of the longest portion in front of it.
			System.Collections.ArrayList prefixList = new System.Collections.ArrayList ();

			// Do not make a list of prefixes if there is no callsign
			if(theCallsign.Length <= 0)
				return prefixList;

			// Splitting on '/' keeps empty parts, so "W1AW/" yields "" as one part, and it sorts
			// to the front. Portable and mobile suffixes name no place, so "DL1ABC/M" gives
			// ["DL1ABC"] and not M, a prefix of England.
			string[] callsignSplit	= Array.FindAll (theCallsign.Split (new char[]{'/'}), part => !Regex.IsMatch (part, @"^(P|M|MM|AM)$", RegexOptions.IgnoreCase));
			int upperBound			= callsignSplit.GetUpperBound (0);
			
			string tmpPrefix		= "";
			string s				= "";
			bool inserted			= false;
			// Runs an insertion sort: each portion goes before the first entry that is strictly
			// longer. Portions of equal length keep their order from the callsign, so "AB/CD"
			// stays ["AB", "CD"].
			for(int index=0; index <= upperBound; index++) {
				tmpPrefix = callsignSplit[index];
				inserted = false;
				if(prefixList.Count > 0) {
					for(int ii=0; ii < prefixList.Count; ++ii) {
						s = (string) prefixList[ii];
						if(s.Length > tmpPrefix.Length) {
							prefixList.Insert (ii, tmpPrefix);
							inserted = true;
							break;
						}
					}
					if(!inserted)
						prefixList.Add (tmpPrefix);
				} else {
					prefixList.Add (tmpPrefix);
				}
			}

			// augment prefix with something in the list
			string upperCallsign	= "";
			string upperPrefix		= "";
			string upperCode		= "";
			string lastCallsign		= "";

			// upperBound still indexes callsignSplit, which has the same count as prefixList. For
			// "W1AW/4" the list is ["4", "W1AW"], so "4" becomes the prefix found for "W1AW"
			// followed by "4". If that lookup fails, the prefix is "" and the portion stays "4".
			for(int index=0; index <= upperBound; ++index) {
				upperCallsign = (string) prefixList[index];
				if(Regex.IsMatch (upperCallsign, @"^\d$")) {
					lastCallsign = (string) prefixList[prefixList.Count-1];
					GetCountryPrefixAndCode (ref upperPrefix, ref upperCode,
					                         theFullpath, lastCallsign);
					prefixList[index] = upperPrefix + upperCallsign;
				}
			}

			return prefixList;
		}

		//
		// The DXCC_DatabaseInfo structure is used to return the calculated country code, name, master prefix,
		// location, continent, etc. Here is how is used.
		// Example:
		//  DXCC_DatabaseInfo myDXCC = new DXCC_DatabaseInfo ();
		//  LocationManager.CalculateCountryInfoFromCallsign (ref myDXCC, myFullpath, myCallsign);
		//  // now access myDXCC.m_Continent, myDXCC.m_ITUZone, myDXCC.m_CQZone, myDXCC.m_CountryCode...

		//
		// Calculate Country Code, Prefix, and CountryName
		//
		public static AppErrorCode CalculateCountryInfoFromCallsign(ref DXCC_DatabaseInfo theDXCC_DatabaseInfo,
		                                                            string theFullpath,
		                                                            string theCallsign)
		{
			// Clears every field first so a reused object keeps no values from an earlier call
			// after a failed lookup. An empty callsign sets the caller's reference to null and
			// returns APP_Error, so the result must be checked before any field is read.
			AppErrorCode appErrorCode = AppErrorCode.APP_Error;
			theDXCC_DatabaseInfo.m_CountryCode	= "";
			theDXCC_DatabaseInfo.m_CountryPrefix = "";
			theDXCC_DatabaseInfo.m_DXCCname		= "";
			theDXCC_DatabaseInfo.m_Location		= "";
			theDXCC_DatabaseInfo.m_Continent	= "";
			theDXCC_DatabaseInfo.m_CQZone		= "";
			theDXCC_DatabaseInfo.m_ITUZone		= "";
			theDXCC_DatabaseInfo.m_IOTA			= "";
			theDXCC_DatabaseInfo.m_Latitude		= "";
			theDXCC_DatabaseInfo.m_Longitude	= "";
			
			if(theCallsign.Length > 0) {
				appErrorCode = LocationManager.GetCountryInfo (ref theDXCC_DatabaseInfo.m_CountryPrefix,
				                                               ref theDXCC_DatabaseInfo.m_CountryCode,
				                                               ref theDXCC_DatabaseInfo.m_DXCCname,
				                                               ref theDXCC_DatabaseInfo.m_Location,
				                                               ref theDXCC_DatabaseInfo.m_Continent,
				                                               ref theDXCC_DatabaseInfo.m_CQZone,
				                                               ref theDXCC_DatabaseInfo.m_ITUZone,
				                                               ref theDXCC_DatabaseInfo.m_IOTA,
				                                               ref theDXCC_DatabaseInfo.m_Latitude,
				                                               ref theDXCC_DatabaseInfo.m_Longitude,
				                                               theFullpath,
				                                               theCallsign);
			} else {
				theDXCC_DatabaseInfo = null;
			}
			return appErrorCode;
		}

		#region STATE COUNTY

		/// <summary>
		/// LoadStateCountySectionTable from Configuration file.
		/// </summary>		
		/// <returns>The section table as "key=value;" pairs.</returns>
		public static string LoadStateCountySectionTable()
		{
			// Collects every key of "SectionsByStateCounty" with its value into one string of
			// "key=value;" pairs, such as "OH.NL=Hancock,Hardin;". The loop stops at the first
			// null or empty key, dropping any keys after it.
			string mySection;
			string sectionTable = "";

			mySection = "SectionsByStateCounty";
			System.Collections.ArrayList stateMatch = Globals.ConfigFile.GetKeys (mySection, @"^.+$");
			foreach(string states in stateMatch) {
				if((states == null) || (states.Length <= 0)) {
					break;
				}
				sectionTable += string.Format ("{0}={1};", states, Globals.ConfigFile.GetParameter( mySection, states));
			}
			return sectionTable;
		}

		//
		// StripStateFromCounty
		//
		// 	output: the string with the previously state removed from county
		//		 example: county=Hancock,OH
		//		 will return: 
		//		 string myCounty = StripStateFromCounty(myCounty);
		//		 sets myCounty to Hancock
		//
		public static string StripStateFromCounty(string theCounty)
		{
			// Returns the text before the first comma, so "Hancock,OH" gives "Hancock". Text
			// without a comma comes back unchanged, and null comes back as null.
			string onlyCounty	= "";
			int indexOf			= -1;

			if(theCounty != null)
				indexOf = theCounty.IndexOf (',');
			if(indexOf >= 0)
				onlyCounty = theCounty.Substring(0, indexOf);
			else
				onlyCounty = theCounty;

			return onlyCounty;
		}

		//
		// CalculateSectionFromStateCounty
		//
		// WriteLog ARRL Section determination from State/County
		//
		// input:
		//       theSectionTable - the ARRL section table
		//       theState - the state from the field before the match, this assumes state is before county
		//       theCounty - the county
		// output: the ARRL section string;
		//       sample: theState=OH;theCounty=Hancock;
		//       theSectionTable=OH.NL=Hancock,Hardin,Jefferson,Lorain,Ottawa,Sandusky,Richland,Wood;

		public static string CalculateSectionFromStateCounty(string theSectionTable,
		                                                     string theState,
		                                                     string theCounty)
		{
			// Makes two case-insensitive regex passes over a table built by
			// LoadStateCountySectionTable. The first matches a pair whose state, section and value
			// are all the state, as in "FL.FL=FL,", and returns the state itself. Otherwise it
			// takes the first pair for the state whose value holds the county followed by a comma.
			string matchString;
			System.Text.RegularExpressions.Match matchObject;
			string arrlSection = "";

			// A state without two word characters, or a county that is empty after stripping,
			// returns "" before any matching.
			string myState = System.Text.RegularExpressions.Regex.Match (theState, @"\w\w").Value;
			if(myState.Length <= 0)
				return arrlSection;

			string myCounty = StripStateFromCounty (theCounty);
			if(myCounty.Length <= 0)
				return arrlSection;
			
			// FL=FL,
			matchString = string.Format ("{0}\\.(?<Section>{0})={0},", theState);
			matchObject = System.Text.RegularExpressions.Regex.Match (theSectionTable, matchString, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			
			if(matchObject.Length > 0) {
                arrlSection = matchObject.Groups["Section"].Value;
			} else {
				// For state "OH", county "Hancock" and a table holding
				// "OH.NL=Hancock,Hardin,...;", [^;]* keeps the search inside one pair and the
				// result is "NL". Trailing digits in the key are left out of the Section capture.
				matchString = string.Format ("{0}\\.(?<Section>[A-Z]+)\\d*=[^;]*{1},", theState, myCounty);
				matchObject = System.Text.RegularExpressions.Regex.Match (theSectionTable, matchString, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				
				if(matchObject.Length > 0) {
                    arrlSection = matchObject.Groups["Section"].Value;
				} else {
					arrlSection = "";
				}
			}
			
			if(theState.Length <= 0)
				arrlSection = "";

			return arrlSection;
		}
		#endregion
    }
}
