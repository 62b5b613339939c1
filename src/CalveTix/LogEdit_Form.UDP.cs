namespace CalveTix
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;

    using DRADAVAN;

    public partial class LogEdit_Form : BasicApp
    {
        // N1MM contactinfo element and the log column it carries; txfreq/rxfreq are in 10 Hz units,
        // band in MHz.
        private static readonly string[,] c_N1MM_QSO_Fields = {
            { "call", "COL_CALL" }, { "mycall", "COL_STATION_CALLSIGN" }, { "operator", "COL_OPERATOR" },
            { "timestamp", "COL_TIME_ON" }, { "band", "COL_BAND" }, { "txfreq", "COL_FREQ" }, { "rxfreq", "COL_FREQ_RX" },
            { "mode", "COL_MODE" }, { "snt", "COL_RST_SENT" }, { "rcv", "COL_RST_RCVD" }, { "sntnr", "COL_STX" },
            { "rcvnr", "COL_SRX" }, { "name", "COL_NAME" }, { "qth", "COL_QTH" }, { "gridsquare", "COL_GRIDSQUARE" },
            { "comment", "COL_COMMENT" }, { "contestname", "COL_CONTEST_ID" }, { "section", "COL_ARRL_SECT" },
            { "prec", "COL_PRECEDENCE" } };

        private void Toggle_UDP_Polling(int theButtonPartition)
        {
            bool myPolling;

            // LEFT = OFF, RIGHT = ON, MIDDLE = TOGGLE, as the button's tooltip says.
            switch (theButtonPartition)
            {
                case 0:
                    DisplayFunction("Set UDP Polling OFF");
                    myPolling = false;
                    break;
                case 2:
                    DisplayFunction("Set UDP Polling ON");
                    myPolling = true;
                    break;
                case 1:
                default:
                    DisplayFunction("Toggle UDP Polling");
                    myPolling = !TMR_DisplayPolling.Enabled;
                    break;
            }
            // The choice is kept for the next start, and applied the way the start applies it. The
            // UDP endpoints are stopped first, so a running one is never started twice.
            Globals.ConfigFile.SetParameter("BehaviorModes", "Polling", myPolling ? "ON" : "OFF");
            Enable_UDP_CAT(false);
            LoadBehaviorModes();
        }

        private void DisplayPollingButton()
        {
            B_UDP_Polling.ForeColor = TMR_DisplayPolling.Enabled ? Color.Red : Color.Green;
            Display_UDP_Polling_Status();
        }

        // Runs on the UDP listener thread.
        private void Display_UDP_Packet(string theData)
        {
            SetControlText_ThreadSafe(T_Display, theData);
        }

        private int Receive_PRIRENIA_Data(string theData)
        {
            XmlDocument myXmlDocument = new XmlDocument();
            // With a null resolver, LoadXml does not fetch external DTDs or entities named in the
            // packet. A packet that is not well-formed XML is dropped without notice.
            myXmlDocument.XmlResolver = null;
            try
            {
                myXmlDocument.LoadXml(theData);
            }
            catch
            {
                return 0;
            }
            if (CK_Display_UDP_Packets.Checked) Display_UDP_Packet(theData);
            if (CK_PRIRENIA_RigInfo.Checked) m_PRIRENIA_RADIO = myXmlDocument;
            return 0;
        }

        /// <summary>
        /// Each rig document is taken once, so a source changes the m_XCVR_ fields only when it has
        /// sent anew, and the latest one to arrive is shown.
        /// </summary>
        private void CaptureRigStatus()
        {
            XmlDocument myRadio;

            if ((myRadio = Interlocked.Exchange(ref m_N1MM_RADIO, null)) != null) Capture_N1MM_RigStatus(ref myRadio);
            if ((myRadio = Interlocked.Exchange(ref m_FLDIGI_RADIO, null)) != null) Capture_FLDIGI_RigStatus(ref myRadio);
            if ((myRadio = Interlocked.Exchange(ref m_PRIRENIA_RADIO, null)) != null) Capture_PRIRENIA_RigStatus(ref myRadio);
        }

        // The elements are named after the m_XCVR_ fields (Handle_TMR_FLDIGI_Polling); the document
        // has only its root while fldigi is absent.
        private void Capture_FLDIGI_RigStatus(ref XmlDocument theXmlDocument)
        {
            string myFrequency = XML.NullToEmpty(XML.XML_GetDescendantValue(ref theXmlDocument, "TX_FrequencyHz", false));

            if (myFrequency.Length == 0)
            {
                // fldigi does not answer: the CAT source it gave says so.
                if (m_XCVR_CAT_Source == "FLDIGI") m_XCVR_CAT_Source = "NONE";
                return;
            }
            m_XCVR_TX_FrequencyHz = (long)Convert.ToDouble(myFrequency);
            m_XCVR_RX_FrequencyHz = (long)Convert.ToDouble(XML.XML_GetDescendantValue(ref theXmlDocument, "RX_FrequencyHz", false));
            m_XCVR_CAT_Source = XML.XML_GetDescendantValue(ref theXmlDocument, "CAT_Source", false);
            m_XCVR_FrequencySource = XML.XML_GetDescendantValue(ref theXmlDocument, "FrequencySource", false);
            m_XCVR_EmissionMode = XML.XML_GetDescendantValue(ref theXmlDocument, "EmissionMode", false);
            m_XCVR_FLDIGI_Modem = XML.XML_GetDescendantValue(ref theXmlDocument, "FLDIGI_Modem", false);
            m_XCVR_MemoryNR = "";
        }

        // PRIRENIA gives its frequency in kHz and its channel designator, as TestSend shows.
        private void Capture_PRIRENIA_RigStatus(ref XmlDocument theXmlDocument)
        {
            string myFrequency = ADIF.Convert_Frequency_KHz_to_Hz(XML.NullToEmpty(XML.XML_GetDescendantValue(ref theXmlDocument, "FREQ", false)));

            if (myFrequency.Length == 0) return;
            m_XCVR_TX_FrequencyHz = m_XCVR_RX_FrequencyHz = Convert.ToInt64(myFrequency);
            m_XCVR_MemoryName = XML.NullToEmpty(XML.XML_GetDescendantValue(ref theXmlDocument, "CHANNEL", false));
            m_XCVR_CAT_Source = m_XCVR_FrequencySource = "PRIRENIA";
            m_XCVR_FLDIGI_Modem = "";
        }

        // Writes the current QSO into the contactinfo document; Decode_N1MM_QSO reads it back.
        private void Encode_N1MM_QSO(ref XmlDocument theXmlDocument)
        {
            DataRow myDataRow = ((DataRowView)m_BindingSource.Current).Row;

            for (int i = 0; i < c_N1MM_QSO_Fields.GetLength(0); i++)
            {
                string myName = c_N1MM_QSO_Fields[i, 0];
                object myField = myDataRow[c_N1MM_QSO_Fields[i, 1]];
                string myValue = myField is DateTime ? ((DateTime)myField).ToString("yyyy-MM-dd HH:mm:ss") : myField.ToString();

                if (myName == "band") myValue = ADIF.Convert_Frequency_Hz_to_MHz(myDataRow["COL_FREQ"].ToString());
                if (myName.EndsWith("freq") && myValue.Length > 0) myValue = (Convert.ToInt64(Convert.ToDouble(myValue)) / 10).ToString();
                XML.XML_UpdateDescendantValue(ref theXmlDocument, myName, myValue, true);
            }
        }

        // Fills the row that AddNewQSO appended; missing or empty elements leave their column as it is.
        private void Decode_N1MM_QSO(ref XmlDocument theXmlDocument)
        {
            DataTable myDataTable = m_DataSet.Tables[0];
            DataRow myDataRow = myDataTable.Rows[myDataTable.Rows.Count - 1];

            for (int i = 0; i < c_N1MM_QSO_Fields.GetLength(0); i++)
            {
                string myName = c_N1MM_QSO_Fields[i, 0];
                string myValue = XML.NullToEmpty(XML.XML_GetDescendantValue(ref theXmlDocument, myName, false));

                if (myValue.Length == 0) continue;
                if (myName == "band") myValue = ADIF.Convert_Band_MHz_to_Wavelength(myValue);
                if (myName.EndsWith("freq")) myValue += "0";
                myDataRow[c_N1MM_QSO_Fields[i, 1]] = myValue;
                // Each column's fields are read back from the row as it is set, so no validation (COL_COMMENT's
                // handler makes one, Save_QSO another) writes their old text over it.
                foreach (Binding myBinding in m_BindingSource.CurrencyManager.Bindings)
                    if (myBinding.BindingMemberInfo.BindingField == c_N1MM_QSO_Fields[i, 1]) myBinding.ReadValue();
            }
        }
    }
}
