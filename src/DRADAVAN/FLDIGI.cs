using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace DRADAVAN.FLDIGI
{
    /// <summary>
    /// fldigi's XML-RPC link. Each member posts one methodCall to fldigi's own default server. A call
    /// that gets no answer (fldigi not running, timeout, fault) gives "" or 0 and never throws, so the
    /// poll on its BackgroundWorker and the form's buttons go on without fldigi.
    /// </summary>
    public class FLDIGI
    {
        public const string Version = "1.0";
        /// <summary>
        /// The same limit applies to getting the connection and response and to each stream read or
        /// write, so an absent fldigi stalls a call only briefly.
        /// </summary>
        private const int C_TimeoutMs = 1000;
        /// <summary>
        /// fldigi's default XML-RPC endpoint; it is readonly and has no setter, so every call goes
        /// to this loopback address.
        /// </summary>
        private readonly string m_XmlRpcServerName = "http://127.0.0.1:7362/RPC2";

        public string XmlRpcServerName { get { return m_XmlRpcServerName; } }

        public string Fldigi_Name()                 { return Call("fldigi.name"); }
        public string Rig_Get_Mode()                { return Call("rig.get_mode"); }
        public void   Rig_Set_Mode(string theMode)  { Call("rig.set_mode", "string", theMode); }
        public string Modem_Get_Name()              { return Call("modem.get_name"); }
        // Both frequencies are in Hz.
        public double Main_Get_Frequency()          { return ToDouble(Call("main.get_frequency")); }
        public void   Main_Set_Frequency(double theFrequency)
        {
            // Round-trip format with the invariant culture keeps a '.' decimal point and full
            // precision; 14074000 is sent as "14074000".
            Call("main.set_frequency", "double", theFrequency.ToString("R", CultureInfo.InvariantCulture));
        }

        public string Log_Get_AZ()                  { return Call("log.get_az"); }
        public string Log_Get_Band()                { return Call("log.get_band"); }
        public string Log_Get_Call()                { return Call("log.get_call"); }
        public string Log_Get_Country()             { return Call("log.get_country"); }
        public string Log_Get_Exchange()            { return Call("log.get_exchange"); }
        public string Log_Get_Locator()             { return Call("log.get_locator"); }
        public string Log_Get_Name()                { return Call("log.get_name"); }
        public string Log_Get_Notes()               { return Call("log.get_notes"); }
        public string Log_Get_QTH()                 { return Call("log.get_qth"); }
        public string Log_Get_RST_In()              { return Call("log.get_rst_in"); }
        public string Log_Get_RST_Out()             { return Call("log.get_rst_out"); }
        public string Log_Get_Serial_Number()       { return Call("log.get_serial_number"); }
        public string Log_Get_Serial_Number_Sent()  { return Call("log.get_serial_number_sent"); }
        public string Log_Get_State()               { return Call("log.get_state"); }
        public string Log_Get_Province()            { return Call("log.get_province"); }
        public string Log_Get_Time_Off()            { return Call("log.get_time_off"); }
        public string Log_Get_Time_On()             { return Call("log.get_time_on"); }

        private static double ToDouble(string theValue)
        {
            double myValue;
            // An empty or non-numeric answer fails TryParse and gives 0; "14070000.000000" from a
            // double element parses to 14070000.
            return double.TryParse(theValue, NumberStyles.Float, CultureInfo.InvariantCulture, out myValue) ? myValue : 0;
        }

        /// <summary>
        /// Posts theMethodName with at most one parameter of XML-RPC type theType, and returns the text
        /// of the answer's value ("" on a fault or when nothing answers).
        /// </summary>
        private string Call(string theMethodName, string theType = null, string theValue = null)
        {
            try
            {
                XmlDocument myRequest = new XmlDocument();
                XmlElement myCall = myRequest.CreateElement("methodCall");
                myRequest.AppendChild(myCall);
                myCall.AppendChild(myRequest.CreateElement("methodName")).InnerText = theMethodName;
                XmlElement myParams = myRequest.CreateElement("params");
                myCall.AppendChild(myParams);
                // Without a type the params element stays empty, which is how the getters send no
                // arguments.
                if (theType != null)
                    myParams.AppendChild(myRequest.CreateElement("param"))
                            .AppendChild(myRequest.CreateElement("value"))
                            .AppendChild(myRequest.CreateElement(theType)).InnerText = theValue;
                // OuterXml of a document built this way carries no declaration, so one is
                // prepended before encoding.
                byte[] myBody = Encoding.UTF8.GetBytes("<?xml version=\"1.0\"?>" + myRequest.OuterXml);

                HttpWebRequest myWebRequest = (HttpWebRequest)WebRequest.Create(m_XmlRpcServerName);
                myWebRequest.Method = "POST";
                myWebRequest.ContentType = "text/xml";
                // No proxy, so the loopback request is not sent through a system proxy.
                myWebRequest.Proxy = null;
                myWebRequest.KeepAlive = false;
                myWebRequest.Timeout = C_TimeoutMs;
                myWebRequest.ReadWriteTimeout = C_TimeoutMs;
                myWebRequest.ContentLength = myBody.Length;
                using (Stream myStream = myWebRequest.GetRequestStream()) myStream.Write(myBody, 0, myBody.Length);

                XmlDocument myResponse = new XmlDocument();
                // With no resolver, the reply's DTDs and external entities are not fetched.
                myResponse.XmlResolver = null;
                using (WebResponse myWebResponse = myWebRequest.GetResponse())
                using (Stream myStream = myWebResponse.GetResponseStream()) myResponse.Load(myStream);
                // A fault reply has no params path, so it yields "". For a typed value such as
                // <double>14070000.000000</double>, InnerText drops the type element and returns
                // just the number.
                XmlNode myValue = myResponse.SelectSingleNode("/methodResponse/params/param/value");
                return myValue == null ? "" : myValue.InnerText;
            }
            catch (Exception)
            {
                // Network errors, timeouts and malformed replies all end here as "".
                return "";
            }
        }
    }
}
