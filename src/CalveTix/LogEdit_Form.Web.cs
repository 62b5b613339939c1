using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

using DRADAVAN;

//==============================================
namespace CalveTix
//==============================================
{
    public partial class LogEdit_Form : DRADAVAN.BasicApp
    {
        #region QRZ.com and NOAA Web Lookups

        //--------------------------------------
        private void Get_QRZ_Info()
        //--------------------------------------
        {
            m_QRZ_Status = "";
            m_QRZ_Error = "";
            Populate_QTH(ref m_QRZ_Status, ref m_QRZ_Error);
            DisplayStatusError(m_QRZ_Status, m_QRZ_Error);
        }

        /// <summary>
        /// Logs in to the QRZ.com XML service ([URL] QRZ.XML.URL) with [Credentials] QRZ.USERID and
        /// QRZ.PASSWORD, looks COL_CALL up with the session key and fills the contacted station's
        /// fields. A refused login or an unknown call sets theError and changes no field.
        /// </summary>
        private void Populate_QTH(ref string theStatus, ref string theError)
        {
            string myURL = Globals.ConfigFile.GetParameter("URL", "QRZ.XML.URL");
            string myUserID = Globals.ConfigFile.GetParameter("Credentials", "QRZ.USERID");
            string myPassword = Globals.ConfigFile.GetParameter("Credentials", "QRZ.PASSWORD");
            if (myURL.Length <= 0)
            {
                theError = "QRZ.com XML URL Not in Configuration File";
                return;
            }
            if (myUserID.Length <= 0)
            {
                theError = "QRZ.com Login NOT Configured";
                return;
            }
            QRZ_Info myQRZ_Info = new QRZ_Info();

            // Log in for a session key, then look the callsign up with it
            m_QRZ_LogonResponse = GetQRZ_Reply(ref theError, myQRZ_Info,
                string.Format("{0}?username={1};password={2}", myURL, Uri.EscapeDataString(myUserID), Uri.EscapeDataString(myPassword)));
            if (m_QRZ_LogonResponse == null) return;
            m_QRZ_CallsignQueryResponse = GetQRZ_Reply(ref theError, myQRZ_Info,
                string.Format("{0}?s={1};callsign={2}", myURL, myQRZ_Info.m_Key, Uri.EscapeDataString(COL_CALL.Text.Trim())));
            if (m_QRZ_CallsignQueryResponse == null) return;

            myQRZ_Info.GetCallsignInfo(m_QRZ_CallsignQueryResponse);
            // As for the DXCC database, only the values the reply gives are written
            Dictionary<TextBox, string> myFields = new Dictionary<TextBox, string> {
                { COL_NAME, (myQRZ_Info.m_Fname + " " + myQRZ_Info.m_Name).Trim() },
                { COL_ADDRESS, myQRZ_Info.m_Addr1 }, { COL_QTH, myQRZ_Info.m_Addr2 },
                { COL_STATE, myQRZ_Info.m_State }, { COL_CNTY, myQRZ_Info.m_County },
                { COL_COUNTRY, myQRZ_Info.m_Country }, { COL_DXCC, myQRZ_Info.m_DXCC },
                { COL_LAT, myQRZ_Info.m_Lat }, { COL_LON, myQRZ_Info.m_Lon },
                { COL_GRIDSQUARE, myQRZ_Info.m_Grid }, { COL_CQZ, myQRZ_Info.m_CQ_Zone },
                { COL_ITUZ, myQRZ_Info.m_ITU_Zone }, { COL_IOTA, myQRZ_Info.m_IOTA },
                { COL_EMAIL, myQRZ_Info.m_EMAIL }, { COL_WEB, myQRZ_Info.m_URL },
                { COL_QSL_VIA, myQRZ_Info.m_QslMgr } };
            foreach (KeyValuePair<TextBox, string> myField in myFields)
                if (myField.Value.Length > 0) myField.Key.Text = myField.Value;
        }

        /// <summary>
        /// Fetches one QRZ.com reply and shows its session block on the QTH tab. Returns null, with
        /// theError set, when the service cannot be reached or the reply carries an error.
        /// </summary>
        private XmlDocument GetQRZ_Reply(ref string theError, QRZ_Info theQRZ_Info, string theURL)
        {
            string myReply = "";
            // The reply text starts with the URL line (which holds the password), so a failure
            // reports only the last line, the exception message.
            if (HTML.HTML_GetHttps(ref myReply, theURL) != AppErrorCode.APP_OK || myReply.IndexOf('<') < 0)
            {
                theError = "QRZ.com NOT Reached: " + myReply.Substring(myReply.LastIndexOf('\n') + 1);
                return null;
            }
            XmlDocument myDocument = new XmlDocument();
            myDocument.LoadXml(myReply.Substring(myReply.IndexOf('<')));

            theQRZ_Info.GetSessionInfo(myDocument);
            L_SessionKey_1.Text = theQRZ_Info.m_Key;
            L_Subscription_1.Text = theQRZ_Info.m_SubExp;
            L_DateTime_1.Text = theQRZ_Info.m_GMTime;
            L_QueryCount_1.Text = theQRZ_Info.m_Count;
            L_Remark_1.Text = theQRZ_Info.m_Remark;
            L_SessionError_1.Text = theQRZ_Info.m_Error;
            if (theQRZ_Info.m_Error.Length <= 0) return myDocument;
            theError = theQRZ_Info.m_Error;
            return null;
        }

        //--------------------------------------
        private void GetPropagationInfo()
        //--------------------------------------
        {
            m_PropagationStatus = "";
            m_PropagationError = "";
            PopulatePropagation(ref m_PropagationStatus, ref m_PropagationError);
            DisplayStatusError(m_PropagationStatus, m_PropagationError);
        }

        /// <summary>
        /// Reads the Solar flux, A and K indices from NOAA's geophysical alert bulletin ([URL]
        /// NOAA.Propagation.URL) into COL_SFI, COL_A_INDEX and COL_K_INDEX.
        /// </summary>
        private void PopulatePropagation(ref string theStatus, ref string theError)
        {
            string myURL = Globals.ConfigFile.GetParameter("URL", "NOAA.Propagation.URL");
            if (myURL.Length <= 0)
            {
                theError = "NOAA Propagation URL Not in Configuration File";
                return;
            }
            m_PropagationWebPageContents = "";
            HTML.HTML_GetHttps(ref m_PropagationWebPageContents, myURL);

            // "Solar flux 166 and estimated planetary A-index 5." / "... K-index at 1800 UTC on 10 January was 1.67."
            string mySFI = Regex.Match(m_PropagationWebPageContents, @"Solar flux (\d+)", RegexOptions.IgnoreCase).Groups[1].Value;
            string myA = Regex.Match(m_PropagationWebPageContents, @"A-index (\d+)", RegexOptions.IgnoreCase).Groups[1].Value;
            string myK = Regex.Match(m_PropagationWebPageContents, @"K-index .*? was (\d+(\.\d+)?)", RegexOptions.IgnoreCase).Groups[1].Value;
            if (mySFI.Length <= 0 || myA.Length <= 0 || myK.Length <= 0)
            {
                theError = "SFI, A, K Indices NOT Found: " + m_PropagationWebPageContents.Substring(m_PropagationWebPageContents.LastIndexOf('\n') + 1);
                return;
            }
            COL_SFI.Text = mySFI;
            COL_A_INDEX.Text = myA;
            // The bulletin gives K in thirds (1.67); the log keeps the whole index (ADIF K_INDEX)
            COL_K_INDEX.Text = Math.Round(double.Parse(myK, CultureInfo.InvariantCulture)).ToString();
            theStatus = string.Format("SFI={0}, A={1}, K={2}", COL_SFI.Text, COL_A_INDEX.Text, COL_K_INDEX.Text);
        }

        #endregion QRZ.com and NOAA Web Lookups
    }
}
