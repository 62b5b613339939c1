using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace CalveTix.Tests
{
    public class FldigiTests
    {
        /// <summary>
        /// An XML-RPC answer on fldigi's own default 127.0.0.1:7362: each methodCall gets its value from
        /// Answers ("" when not there), and is recorded in Calls as "method" or "method parameter".
        /// </summary>
        sealed class XmlRpcAnswer : IDisposable
        {
            public readonly Dictionary<string, string> Answers = new Dictionary<string, string>();
            public readonly List<string> Calls = new List<string>();
            readonly HttpListener m_Listener = new HttpListener();

            public XmlRpcAnswer(params string[] theAnswers)
            {
                // Arguments come in pairs, method name then answer text; a repeated name keeps the
                // later answer.
                for (int i = 0; i < theAnswers.Length; i += 2) Answers[theAnswers[i]] = theAnswers[i + 1];
                m_Listener.Prefixes.Add("http://127.0.0.1:7362/");
                m_Listener.Start();
                m_Listener.BeginGetContext(Answer, null);
            }

            void Answer(IAsyncResult theResult)
            {
                HttpListenerContext c;
                // The next accept is started before this request is answered, so requests keep
                // flowing. After Dispose closes the listener, EndGetContext throws and the
                // callback just returns.
                try { c = m_Listener.EndGetContext(theResult); m_Listener.BeginGetContext(Answer, null); }
                catch (Exception) { return; }
                XmlDocument d = new XmlDocument();
                d.Load(c.Request.InputStream);
                string name = d.SelectSingleNode("//methodName").InnerText, value;
                XmlNode param = d.SelectSingleNode("//param/value");
                // The lock guards Calls because answers run on pool threads and can overlap once
                // the next accept has been started.
                lock (Calls) Calls.Add(param == null ? name : name + " " + param.InnerText);
                // An unknown method leaves value null, which concatenates as nothing and so
                // returns an empty value element.
                Answers.TryGetValue(name, out value);
                // Answer text is inserted unescaped, so an entry such as "<double>…</double>"
                // arrives as a typed value, while plain text becomes a string value.
                byte[] b = Encoding.UTF8.GetBytes("<?xml version=\"1.0\"?><methodResponse><params><param><value>" + value + "</value></param></params></methodResponse>");
                c.Response.ContentType = "text/xml";
                c.Response.OutputStream.Write(b, 0, b.Length);
                c.Response.Close();
            }

            public void Dispose() { m_Listener.Close(); }
        }

        /// <summary>
        /// Name and answer pairs for a rig on 14070000 Hz in USB running BPSK31; the frequency is
        /// typed as double, as fldigi sends it.
        /// </summary>
        static readonly string[] Rig = { "fldigi.name", "fldigi", "rig.get_mode", "USB", "modem.get_name", "BPSK31", "main.get_frequency", "<double>14070000.000000</double>" };

        /// <summary>
        /// Starts the form with the BehaviorModes Polling parameter ON, so the poll timer queries
        /// fldigi.
        /// </summary>
        static FormHarness Polling() { return FormHarness.Start(cfg => cfg.SetParameter("BehaviorModes", "Polling", "ON")); }

        // A new QSO in a new, open log: the Grab buttons work in EDIT mode only.
        static FormHarness NewQso(FormHarness h)
        {
            h.NewLog();
            h.OpenLog();
            h.Call("B_New_QSO_Click", null, EventArgs.Empty);
            return h;
        }

        [Fact]
        public void Polling_ShowsFldigiFrequencyModeAndModem()
        {
            using (new XmlRpcAnswer(Rig))
            using (FormHarness h = Polling())
            {
                // The poll runs on a timer, so the test waits until the source shows FLDIGI before
                // reading the other fields once.
                Assert.True(h.WaitFor(() => h.Text("T_XCVR_CAT_Source") == "FLDIGI"));
                Assert.Equal("14.070.000", h.Text("T_XCVR_TX_FREQ"));
                Assert.Equal("USB", h.Text("T_XCVR_EmissionMode"));
                Assert.Equal("BPSK31", h.Text("T_XCVR_FLDIGI_Modem"));
                // 100 ms is the interval while fldigi answers; it becomes 2000 once fldigi stops
                // answering.
                Assert.Equal(100, h.Get<Timer>("TMR_FLDIGI_Polling").Interval);
            }
        }

        [Fact]
        public void GrabFldigi_CopiesLogPanelFieldsIntoQso()
        {
            using (new XmlRpcAnswer("log.get_call", "W1AW", "log.get_name", "Hiram", "log.get_rst_in", "599", "log.get_rst_out", "579",
                                    "log.get_qth", "Newington", "log.get_locator", "FN31pr", "log.get_state", "CT", "log.get_az", "45"))
            using (FormHarness h = NewQso(FormHarness.Start()))
            {
                h.Click("B_GrabFLDIGI");
                foreach (string[] f in new[] { new[] { "COL_CALL", "W1AW" }, new[] { "COL_NAME", "Hiram" }, new[] { "COL_RST_RCVD", "599" },
                         new[] { "COL_RST_SENT", "579" }, new[] { "COL_CALL_1", "W1AW" }, new[] { "COL_QTH", "Newington" },
                         new[] { "COL_GRIDSQUARE", "FN31pr" }, new[] { "COL_STATE", "CT" }, new[] { "COL_ANT_AZ", "45" } })
                    Assert.Equal(f[1], h.Text(f[0]));
                Assert.Contains("Call=W1AW, Name=Hiram", h.Text("T_Display"));
            }
        }

        [Fact]
        public void GrabDigitalMode_FillsModeFromFldigiModem()
        {
            using (new XmlRpcAnswer(Rig))
            using (FormHarness h = NewQso(Polling()))
            {
                Assert.True(h.WaitFor(() => h.Text("T_XCVR_FLDIGI_Modem") == "BPSK31"));
                h.Click("B_GrabDigitalMode");
                // Modem BPSK31 splits into mode PSK with submode PSK31, and DATA goes into
                // USER_DEFINED_0.
                Assert.Equal("PSK", h.Text("COL_MODE"));
                Assert.Equal("PSK31", h.Text("COL_USER_DEFINED_1"));
                Assert.Equal("DATA", h.Text("COL_USER_DEFINED_0"));
            }
        }

        [Fact]
        public void Qsy_SetsFrequencyFromMHz_ModeFromName_AndBothFromDesignator()
        {
            using (XmlRpcAnswer f = new XmlRpcAnswer())
            using (FormHarness h = FormHarness.Start())
            {
                TextBox qsy = h.Get<TextBox>("T_QSY");
                foreach (string s in new[] { "14.074", "CW", "40M" })
                {
                    qsy.Text = s;
                    h.Call("T_XCVR_Setting_KeyUp", qsy, new KeyEventArgs(Keys.Enter));
                }
                // "14.074" MHz becomes 14074000 Hz, "CW" becomes a mode, and the band designator
                // "40M" sets both 7074000 Hz and USB, in that order.
                Assert.Equal(new[] { "main.set_frequency 14074000", "rig.set_mode CW", "main.set_frequency 7074000", "rig.set_mode USB" }, f.Calls);
                Assert.Equal("", qsy.Text);
            }
        }

        [Fact]
        public void FldigiNotRunning_PollSlowsAndButtonsGoOn()
        {
            using (FormHarness h = NewQso(Polling()))
            {
                // Disposing the answerer here means every later poll gets no answer.
                using (new XmlRpcAnswer(Rig))
                    Assert.True(h.WaitFor(() => h.Text("T_XCVR_CAT_Source") == "FLDIGI"));
                // Without an answer the source falls back to NONE and the poll slows down.
                Assert.True(h.WaitFor(() => h.Text("T_XCVR_CAT_Source") == "NONE"));
                Assert.Equal(2000, h.Get<Timer>("TMR_FLDIGI_Polling").Interval);
                h.Click("B_GrabFLDIGI");
                TextBox qsy = h.Get<TextBox>("T_QSY");
                qsy.Text = "14.074";
                h.Call("T_XCVR_Setting_KeyUp", qsy, new KeyEventArgs(Keys.Enter));
                // With nothing answering, Grab fills empty Call and Name fields, yet the status
                // still reports success.
                Assert.StartsWith("Call=, Name=,", h.Text("T_Display"));
                Assert.StartsWith("Status: Succeeded", h.Get<ToolStripItem>("L_Status").Text);
            }
        }
    }
}
