// Stand-in for the web services CalveTix reads: the QRZ.com XML callsign service (login -> session key,
// callsign lookup, replies in QRZ's XML format), NOAA's propagation bulletin and the ARRL pages.
// It listens on 127.0.0.1 only. Its answers come from the files it is given:
//   mono WebServer.exe PORT QRZ_DATA_FILE PAGES_FOLDER
// QRZ_DATA_FILE: "[user NAME]" blocks (password=, SubExp=) for the accounts, and one "[CALL]" block per
// callsign whose element=value lines (fname=, name=, addr1=, grid=, ...) make the <Callsign> record.
// Any request carrying username= or s= is a QRZ request; any other path is served from PAGES_FOLDER.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

class WebServer
{
    static Dictionary<string, List<KeyValuePair<string, string>>> m_Data = new Dictionary<string, List<KeyValuePair<string, string>>>(StringComparer.OrdinalIgnoreCase);
    static Dictionary<string, string> m_Sessions = new Dictionary<string, string>(); // session key -> user
    static int m_Count; // lookups served
    static XNamespace m_NS = "http://xmldata.qrz.com";

    static void Main(string[] args)
    {
        List<KeyValuePair<string, string>> mySection = null;
        foreach (string myLine in File.ReadAllLines(args[1]).Select(l => l.Trim()).Where(l => l.Length > 0 && l[0] != '#'))
            if (myLine.StartsWith("[")) m_Data[myLine.Trim('[', ']')] = mySection = new List<KeyValuePair<string, string>>();
            else mySection.Add(new KeyValuePair<string, string>(myLine.Substring(0, myLine.IndexOf('=')), myLine.Substring(myLine.IndexOf('=') + 1)));

        HttpListener myListener = new HttpListener();
        myListener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", args[0]));
        myListener.Start();
        Console.WriteLine("listening on 127.0.0.1:{0}", args[0]);
        while (true)
        {
            HttpListenerContext myContext = myListener.GetContext();
            Dictionary<string, string> myQuery = myContext.Request.Url.Query.TrimStart('?').Split(';', '&').Where(p => p.Contains("="))
                .ToDictionary(p => p.Substring(0, p.IndexOf('=')).ToLower(), p => Uri.UnescapeDataString(p.Substring(p.IndexOf('=') + 1).Replace('+', ' ')));
            byte[] myBody;
            if (myQuery.ContainsKey("username") || myQuery.ContainsKey("s"))
            {
                myContext.Response.ContentType = "text/xml; charset=utf-8";
                myBody = Encoding.UTF8.GetBytes(QRZ_Reply(myQuery));
            }
            else
            {
                string myFile = Path.Combine(args[2], Uri.UnescapeDataString(myContext.Request.Url.AbsolutePath).TrimStart('/'));
                myContext.Response.StatusCode = File.Exists(myFile) ? 200 : 404;
                myContext.Response.ContentType = myFile.EndsWith("htm") || myFile.EndsWith("html") ? "text/html" : "text/plain";
                myBody = File.Exists(myFile) ? File.ReadAllBytes(myFile) : Encoding.UTF8.GetBytes("Not Found");
            }
            myContext.Response.OutputStream.Write(myBody, 0, myBody.Length);
            myContext.Response.Close();
        }
    }

    // Login: username/password -> Session with a new Key. Lookup: s/callsign -> Callsign record + Session.
    static string QRZ_Reply(Dictionary<string, string> theQuery)
    {
        XElement mySession = new XElement(m_NS + "Session");
        XElement myRoot = new XElement(m_NS + "QRZDatabase", new XAttribute("version", "1.34"), mySession);
        string myKey = null, myValue = "";
        List<KeyValuePair<string, string>> myAccount;
        if (theQuery.ContainsKey("username"))
        {
            if (m_Data.TryGetValue("user " + theQuery["username"], out myAccount) && theQuery.TryGetValue("password", out myValue)
                && myAccount.Any(f => f.Key == "password" && f.Value == myValue))
                m_Sessions[myKey = Guid.NewGuid().ToString("N")] = theQuery["username"];
            else
                mySession.Add(new XElement(m_NS + "Error", "Username/password incorrect"));
        }
        else if (!m_Sessions.ContainsKey(theQuery["s"]))
            mySession.Add(new XElement(m_NS + "Error", "Invalid session key"));
        else
        {
            myKey = theQuery["s"];
            if (theQuery.TryGetValue("callsign", out myValue) && !myValue.StartsWith("user ") && m_Data.ContainsKey(myValue))
            {
                m_Count++;
                mySession.AddBeforeSelf(new XElement(m_NS + "Callsign", m_Data[myValue].Select(f => new XElement(m_NS + f.Key, f.Value))));
            }
            else
                mySession.Add(new XElement(m_NS + "Error", "Not found: " + myValue));
        }
        if (myKey != null)
            mySession.Add(new XElement(m_NS + "Key", myKey), new XElement(m_NS + "Count", m_Count),
                m_Data["user " + m_Sessions[myKey]].Where(f => f.Key != "password").Select(f => new XElement(m_NS + f.Key, f.Value)));
        mySession.Add(new XElement(m_NS + "GMTime", DateTime.UtcNow.ToString("ddd MMM d HH:mm:ss yyyy", CultureInfo.InvariantCulture)));
        return "<?xml version=\"1.0\" encoding=\"utf-8\" ?>\n" + myRoot;
    }
}
