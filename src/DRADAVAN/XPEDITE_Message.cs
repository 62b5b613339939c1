/*
 * Copies values out of XML documents into flat string holders for station and country lookups.
 * QRZ_Info has one group of session fields and one group of station fields. Three methods fill
 * them, each looking up element names in the given document and storing one field per name.
 * GetSessionInfo touches only the session fields. GetCallsignInfo overwrites the station fields
 * and blanks four country fields. Get_DXCC_Info then fills only fields that are still empty, so
 * calling it after GetCallsignInfo merges a country document into the station record without
 * replacing what the station document supplied.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace DRADAVAN
{
	/// <summary>
	/// Plain record of country data with every field starting as "", so a reader can test Length on
	/// a fresh instance without a null check; no method in this file writes to it.
	/// </summary>
	public class DXCC_DatabaseInfo
	{
		public string m_CountryCode = "";
		public string m_CountryPrefix = "";
		public string m_DXCCname = "";
		public string m_Location = "";
		public string m_Continent = "";
		public string m_CQZone = "";
		public string m_ITUZone = "";
		public string m_IOTA = "";
		public string m_Latitude = "";
		public string m_Longitude = "";
	}

    /// <summary>
    /// Result of a station lookup. The same instance can be filled again for another station, which
    /// is why GetCallsignInfo resets the country fields before they are merged.
    /// </summary>
    public class QRZ_Info
    {
        /// <summary>
        /// Session fields are written only by GetSessionInfo and left alone by the two station
        /// methods, so a station lookup does not disturb the last session values.
        /// </summary>
        public string m_Key = "";
        public string m_Count = "";
        public string m_SubExp = "";
        public string m_GMTime = "";
        public string m_Message = "";
        public string m_Error = "";
        public string m_Remark = "";

        /// <summary>
        /// GetCallsignInfo assigns each of these fields on every call, so a field missing from the
        /// new document takes whatever NullToEmpty returns for it rather than keeping the previous
        /// station's value.
        /// </summary>
        public string m_Call = "";
        public string m_Xref = "";
        public string m_Aliases = "";
        public string m_DXCC = "";
        public string m_Fname = "";
        public string m_Name = "";
        public string m_Addr1 = "";
        public string m_Addr2 = "";
        public string m_State = "";
        public string m_ZIP = "";
        public string m_Country = "";
        public string m_CCode = "";
        public string m_Lat = "";
        public string m_Lon = "";
        public string m_Grid = "";
        public string m_County = "";
        public string m_FIPS = "";
        public string m_Land = "";
        public string m_Efdate = "";
        public string m_Expdate = "";
        public string m_P_Call = "";
        public string m_Class = "";
        public string m_Codes = "";
        public string m_QslMgr = "";
        public string m_EMAIL = "";
        public string m_URL = "";
        public string m_U_Views = "";
        public string m_Bio = "";
        public string m_BioDate = "";
        public string m_Image = "";
        public string m_ImageInfo = "";
        public string m_Serial = "";
        public string m_ModDate = "";
        public string m_MSA = "";
        public string m_AreaCode = "";
        public string m_TimeZone = "";
        public string m_GMT_Offset = "";
        public string m_DST = "";
        public string m_EQSL = "";
        public string m_MQSL = "";
        public string m_CQ_Zone = "";
        public string m_ITU_Zone = "";
        public string m_Born = "";
        public string m_User = "";
        public string m_LOTW = "";
        public string m_IOTA = "";
        public string m_GeoLoc = "";

        //	DXCC Data
        public string m_CC = "";				//	2-Character country code
        public string m_CCC = "";				//	2CL-Character country code with locations
        public string m_CName = "";				//	Country name
        public string m_Continent = "";			//	Continent; 2 character continent code or extension code
        public string m_Notes = "";

		/// <summary>
		/// Reads the seven session values by element name from the document and needs no call order
		/// relative to the station methods. The lookups do not depend on each other.
		/// </summary>
		public void GetSessionInfo( XmlDocument theXmlDocument )
		{
			m_Key = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "Key", true ) );
			m_Count = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "Count", true ) );
			m_SubExp = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "SubExp", true ) );
			m_GMTime = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "GMTime", true ) );
			m_Message = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "Message", true ) );
			m_Remark = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "Remark", true ) );
			m_Error = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "Error", true ) );
		}

        /// <summary>
        /// Call this before Get_DXCC_Info for the same station. That method fills a field only when
        /// it is empty, so a country value left over from an earlier call would block the refill.
        /// </summary>
        public void GetCallsignInfo( XmlDocument theXmlDocument )
        {
			// Country fields belong to the previous station; clear them so Get_DXCC_Info refills them.
			m_CC = "";
			m_CCC = "";
			m_CName = "";
			m_Continent = "";
			// Every remaining station field is overwritten unconditionally. After this call,
			// fields such as m_DXCC, m_CQ_Zone or m_Lat hold only what this document gave, and the
			// empty ones are those Get_DXCC_Info may still supply.
			m_Call		= XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "call", true ) );
            m_Xref      = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "xref", true ) );
            m_Aliases   = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "aliases", true ) );
            m_Aliases   = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "aliases", true ) );
            m_DXCC      = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "dxcc", true ) );
            m_Fname     = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "fname", true ) );
            m_Name      = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "name", true ) );
            m_Addr1     = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "addr1", true ) );
            m_Addr2     = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "addr2", true ) );
            m_State     = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "state", true ) );
            m_ZIP       = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "zip", true ) );
            m_Country   = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "country", true ) );
            m_CCode     = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "ccode", true ) );
            m_Lat       = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "lat", true ) );
            m_Lon       = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "lon", true ) );
            m_Grid      = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "grid", true ) );
            m_County    = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "county", true ) );
            m_FIPS      = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "fips", true ) );
            m_Land      = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "land", true ) );
            m_Efdate    = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "efdate", true ) );
            m_Expdate   = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "expdate", true ) );
            m_P_Call    = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "p_call", true ) );
            m_Class     = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "class", true ) );
            m_Codes     = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "codes", true ) );
            m_QslMgr    = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "qslmgr", true ) );
            m_EMAIL     = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "email", true ) );
            m_URL       = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "url", true ) );
            m_U_Views   = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "u_views", true ) );
            m_Bio       = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "bio", true ) );
            m_BioDate   = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "biodate", true ) );
            m_Image     = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "image", true ) );
            m_ImageInfo = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "imageinfo", true ) );
            m_Serial    = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "serial", true ) );
            m_ModDate   = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "moddate", true ) );
            m_MSA       = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "MSA", true ) );
            m_AreaCode  = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "AreaCode", true ) );
            // Get_DXCC_Info reads lowercase "timezone" for this same field, so the two documents
            // are queried with differently cased names for the time zone.
            m_TimeZone  = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "TimeZone", true ) );
            m_GMT_Offset= XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "GMTOffset", true ) );
            m_DST       = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "DST", true ) );
            m_EQSL      = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "eqsl", true ) );
            m_MQSL      = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "mqsl", true ) );
            m_CQ_Zone   = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "cqzone", true ) );
            m_ITU_Zone  = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "ituzone", true ) );
            m_Born      = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "born", true ) );
            m_User      = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "user", true ) );
            m_LOTW      = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "lotw", true ) );
            m_IOTA      = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "iota", true ) );
            m_GeoLoc    = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "geoloc", true ) );
        }

        /// <summary>
        /// Merges country data into the current record. Each of its ten fields is read from this
        /// document only when it is still empty, so values from the station document win. For
        /// example, if GetCallsignInfo stored cqzone "5" and this document carries cqzone "4",
        /// m_CQ_Zone stays "5". If the station document had no cqzone, it becomes "4".
        /// </summary>
        public void Get_DXCC_Info( XmlDocument theXmlDocument )
        {
            // GetCallsignInfo always assigns m_DXCC, so this read happens only when that document
            // left it empty, or when this method runs without GetCallsignInfo first.
            if (m_DXCC.Length == 0)
            m_DXCC = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "dxcc", true ) );
            // These four fields were blanked by GetCallsignInfo, so after that call they are
            // always taken from this document.
            if (m_CC.Length == 0)
            m_CC   = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "cc", true ) );
            if (m_CCC.Length == 0)
            m_CCC  = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "ccc", true ) );
            // Here "name" goes into m_CName, the country name, while GetCallsignInfo stores the
            // station document's "name" in m_Name; the same element name feeds different fields
            // depending on which method reads it.
            if (m_CName.Length == 0)
            m_CName = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "name", true ) );
            if (m_Continent.Length == 0)
            m_Continent = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "continent", true ) );
            // Zones read from the station document take priority; this document only fills a zone
            // the station lookup left empty.
            if( m_CQ_Zone.Length == 0 )
            m_CQ_Zone  = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "cqzone", true ) );
            if (m_ITU_Zone.Length == 0)
            m_ITU_Zone  = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "ituzone", true ) );
            if( m_TimeZone.Length == 0 )
            m_TimeZone = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "timezone", true ) );
            // Latitude and longitude are checked separately. A station document that supplied only
            // one of them gets the other from this document, leaving a coordinate pair drawn from
            // two sources.
            if( m_Lat.Length == 0 )
            m_Lat       = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "lat", true ) );
            if( m_Lon.Length == 0 )
            m_Lon       = XML.NullToEmpty( XML.XML_GetDescendantValue( ref theXmlDocument, "lon", true ) );
		}
	}
}
