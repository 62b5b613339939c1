using System;
using System.Data;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DRADAVAN;
using Xunit;

namespace CalveTix.Tests
{
    /// <summary>
    /// The UDP links with N1MM Logger and PRIRENIA. A few datagrams sent or received on 127.0.0.1,
    /// on the ports of the test's settings, stand in for those programs.
    /// </summary>
    public class UdpTests
    {
        /// <summary>
        /// Reads a port number from the "Network" section of the current configuration;
        /// Convert.ToInt32 throws if the key holds no number.
        /// </summary>
        static int Port(string key) => Convert.ToInt32(Globals.ConfigFile.GetParameter("Network", key));

        // Clicks the UDP Poll button in its left (0), middle (1) or right (2) third.
        static void Poll(FormHarness h, int part)
        {
            // The click point is Width * part / 3 + 2, which lands just inside the chosen third;
            // on a 90-pixel button, part 2 gives x = 62 and part 1 gives x = 32.
            Button b = h.Get<Button>("B_UDP_Polling");
            // The handler is called directly with MouseEventArgs, so it reads the click position
            // from the event rather than from the pointer.
            h.Call("B_UDP_Polling_Click", b, new MouseEventArgs(MouseButtons.Left, 1, b.Width * part / 3 + 2, 5, 0));
        }

        /// <summary>
        /// Sends one UTF-8 datagram to the form's receive port named by portKey, using a new client
        /// for each call.
        /// </summary>
        static void Send(string portKey, string xml)
        {
            using (UdpClient c = new UdpClient())
            {
                // The XML goes out as UTF-8 with no byte-order mark or terminator, so the datagram
                // holds exactly the text given.
                byte[] b = Encoding.UTF8.GetBytes(xml);
                c.Send(b, b.Length, "127.0.0.1", Port(portKey));
            }
        }

        // Clicks the button and returns the datagram it sends to the port.
        static XmlDocument Receive(FormHarness h, string portKey, string button)
        {
            // The listener is bound before the click, so the form's datagram cannot arrive before
            // anyone is listening for it.
            using (UdpClient l = new UdpClient(new IPEndPoint(IPAddress.Loopback, Port(portKey))))
            {
                // After 5000 ms with no datagram, Receive throws a SocketException, so the test
                // fails instead of hanging.
                l.Client.ReceiveTimeout = 5000;
                h.Click(button);
                IPEndPoint from = null;
                XmlDocument d = new XmlDocument();
                // Only the first datagram is read, and it must be well-formed XML or LoadXml
                // throws.
                d.LoadXml(Encoding.UTF8.GetString(l.Receive(ref from)));
                return d;
            }
        }

        /// <summary>
        /// Creates and opens a fresh log, then saves one QSO with call K1ABC and name Ann; later
        /// tests look for these values in what the form sends.
        /// </summary>
        static void OpenLogWithQso(FormHarness h)
        {
            h.NewLog();
            h.OpenLog();
            h.Call("B_New_QSO_Click", null, EventArgs.Empty);
            h.Type("COL_CALL", "K1ABC");
            h.Type("COL_NAME", "Ann");
            h.Call("B_Save_QSO_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void UdpPollButton_TurnsPollingOnAndOff_AndShowsTheState()
        {
            using (FormHarness h = FormHarness.Start())
            {
                // Clicking the right third turns polling on: the display timer runs, the status
                // labels read ON and Active, and the button text turns red.
                Poll(h, 2);
                Assert.True(h.Get<Timer>("TMR_DisplayPolling").Enabled);
                Assert.StartsWith("Poll=ON", h.Get<ToolStripStatusLabel>("L_PollStatus").Text);
                Assert.StartsWith("N1MM RX=UDP Active", h.Get<ToolStripStatusLabel>("L_N1MM_UDP_RX_Status").Text);
                Assert.Equal(Color.Red, h.Get<Button>("B_UDP_Polling").ForeColor);

                // Clicking the middle third turns polling off again; the test also checks that the
                // OFF state is written to the "Polling" entry of the configuration.
                Poll(h, 1);
                Assert.False(h.Get<Timer>("TMR_DisplayPolling").Enabled);
                Assert.StartsWith("Poll=OFF", h.Get<ToolStripStatusLabel>("L_PollStatus").Text);
                Assert.StartsWith("N1MM RX=Inactive", h.Get<ToolStripStatusLabel>("L_N1MM_UDP_RX_Status").Text);
                Assert.Equal(Color.Green, h.Get<Button>("B_UDP_Polling").ForeColor);
                Assert.Equal("OFF", Globals.ConfigFile.GetParameter("BehaviorModes", "Polling"));
            }
        }

        [Fact]
        public void UdpPollAndGrabSignalLevel_ClickedAsMonoDoes_TakeTheirPartFromThePointer()
        {
            // Mono's Button, like PerformClick, raises Click with EventArgs.Empty
            using (FormHarness h = FormHarness.Start())
            {
                // Because h.Click passes no mouse position, the handler has to take the part from
                // Cursor.Position, so the pointer is moved 3 pixels inside the button's right edge
                // for ON and inside its left edge for OFF.
                Button b = h.Get<Button>("B_UDP_Polling");
                Cursor.Position = b.PointToScreen(new Point(b.Width - 3, 5));
                h.Click("B_UDP_Polling");
                Assert.True(h.Get<Timer>("TMR_DisplayPolling").Enabled);
                Cursor.Position = b.PointToScreen(new Point(3, 5));
                h.Click("B_UDP_Polling");
                Assert.False(h.Get<Timer>("TMR_DisplayPolling").Enabled);

                // B_GrabSignalLevel works only with a QSO being edited, so a log is opened and a
                // new QSO is started first.
                h.NewLog();
                h.OpenLog();
                h.Click("B_New_QSO");
                b = h.Get<Button>("B_GrabSignalLevel");
                Cursor.Position = b.PointToScreen(new Point(3, 5));
                h.Click("B_GrabSignalLevel");
                // The left part is expected to set m_XCVR_MaximumSignalLevel to -100, and the
                // right part to put "50" into the sent report.
                Assert.Equal(-100, h.Form.m_XCVR_MaximumSignalLevel);
                Cursor.Position = b.PointToScreen(new Point(b.Width - 3, 5));
                h.Click("B_GrabSignalLevel");
                Assert.Equal("50", h.Text("COL_RST_SENT"));
            }
        }

        [Fact]
        public void ContactinfoDatagram_WithOptionsLogAndALogOpen_BecomesASavedQso()
        {
            using (FormHarness h = FormHarness.Start())
            {
                string log = h.NewLog();
                h.OpenLog();
                // Polling must be on for the receive port to be read, and B_Options_LOG makes a
                // received contactinfo datagram get logged.
                Poll(h, 2);
                h.Click("B_Options_LOG");
                Send("N1MM.UDP.RX.PORT.RIG", "<contactinfo><call>W1AW</call><mycall>K1ABC</mycall><timestamp>2024-01-15 12:34:56</timestamp>" +
                    "<band>14</band><rxfreq>1407500</rxfreq><txfreq>1407400</txfreq><mode>USB</mode><snt>59</snt>" +
                    "<rcv>57</rcv><name>Hiram</name><comment>tnx qso</comment></contactinfo>");
                // The datagram is handled asynchronously, so the test waits until the form's data
                // set holds exactly one row.
                Assert.True(h.WaitFor(() => h.Get<DataSet>("m_DataSet").Tables[0].Rows.Count == 1));

                DataRow r = FormHarness.SavedQsos(log)[0];
                // The comment's field handler validates the form while the row is being filled: no field writes over it
                Assert.Equal(new object[] { "W1AW", "20m", "USB", "59", "57", "Hiram", "tnx qso", "K1ABC" },
                    new object[] { r["COL_CALL"], r["COL_BAND"], r["COL_MODE"], r["COL_RST_SENT"], r["COL_RST_RCVD"], r["COL_NAME"], r["COL_COMMENT"], r["COL_STATION_CALLSIGN"] });
                // The datagram's txfreq 1407400 and rxfreq 1407500 are expected back multiplied by
                // ten, as 14074000 and 14075000, while band "14" is expected as "20m".
                Assert.Equal(14074000L, Convert.ToInt64(r["COL_FREQ"]));
                Assert.Equal(14075000L, Convert.ToInt64(r["COL_FREQ_RX"]));
                Assert.Equal(new DateTime(2024, 1, 15, 12, 34, 56), Convert.ToDateTime(r["COL_TIME_ON"]));
            }
        }

        [Fact]
        public void RadioInfoDatagram_ShowsInTheTransceiverBoxes()
        {
            using (FormHarness h = FormHarness.Start())
            {
                Poll(h, 2);
                Send("N1MM.UDP.RX.PORT.RIG", "<RadioInfo><Freq>1407400</Freq><TXFreq>1407600</TXFreq><Mode>USB</Mode></RadioInfo>");
                // Freq 1407400 is expected to appear as "14.074.000", the same factor of ten shown
                // with dot separators; the wait covers the asynchronous handling.
                Assert.True(h.WaitFor(() => h.Get<TextBox>("T_XCVR_RX_FREQ").Text == "14.074.000"));
                Assert.Equal("14.076.000", h.Get<TextBox>("T_XCVR_TX_FREQ").Text);
                Assert.Equal("USB", h.Get<TextBox>("T_XCVR_EmissionMode").Text);
                // The CAT source box names the program that sent the datagram.
                Assert.Equal("N1MM", h.Get<TextBox>("T_XCVR_CAT_Source").Text);
            }
        }

        [Fact]
        public void N1mmQsoButton_SendsTheCurrentQsoToTheN1mmTxPort()
        {
            // The simulator (SIM) is offered by the PRIRENIA radio service, the button on the TEST page.
            using (FormHarness h = FormHarness.Start(cfg => cfg.SetParameter("BehaviorModes", "RadioService", "PRIRENIA")))
            {
                // The TEST page is selected before the SIM option is clicked; the radio service is
                // set to PRIRENIA in the configuration the harness starts with.
                h.Get<TabControl>("TAB_Control").SelectTab("PG_TEST");
                OpenLogWithQso(h);
                h.Click("B_Options_SIM");
                // The QSO is expected to go out as a contactinfo element whose call and name
                // children hold the saved values.
                XmlDocument d = Receive(h, "N1MM.UDP.TX.PORT.RIG", "B_N1MM_QSO");
                Assert.Equal("contactinfo", d.DocumentElement.Name);
                Assert.Equal("K1ABC", d.DocumentElement["call"].InnerText);
                Assert.Equal("Ann", d.DocumentElement["name"].InnerText);
            }
        }

        [Fact]
        public void PrireniaDatagram_IsReceivedAndShown()
        {
            using (FormHarness h = FormHarness.Start())
            {
                Poll(h, 2);
                // With this box checked, the raw datagram text is expected to appear unchanged in
                // T_Display.
                h.Get<CheckBox>("CK_Display_UDP_Packets").Checked = true;
                string packet = "<SENDER>PRIRENIA<FREQ>4593.5</FREQ><CHANNEL>RB</CHANNEL></SENDER>";
                Send("PRIRENIA.UDP.RX.PORT", packet);
                // The FREQ value 4593.5 is expected as "4.593.500", and CHANNEL is expected in the
                // memory-name box.
                Assert.True(h.WaitFor(() => h.Get<TextBox>("T_XCVR_RX_FREQ").Text == "4.593.500"));
                Assert.Equal(packet, h.Get<TextBox>("T_Display").Text);
                Assert.Equal("RB", h.Get<TextBox>("T_XCVR_MemoryName").Text);
                Assert.Equal("PRIRENIA", h.Get<TextBox>("T_XCVR_CAT_Source").Text);
            }
        }

        [Fact]
        public void PrintQsl_SendsItsQslRequestToThePrireniaTxPort()
        {
            using (FormHarness h = FormHarness.Start())
            {
                OpenLogWithQso(h);
                // Polling is turned on before the QSL request is sent; the request is expected as
                // a QSL_Request element that names the call.
                Poll(h, 2);
                XmlDocument d = Receive(h, "PRIRENIA.UDP.TX.PORT", "B_PrintQSL");
                Assert.Equal("QSL_Request", d.DocumentElement.Name);
                Assert.Contains("K1ABC", d.DocumentElement.InnerXml);
            }
        }

        [Fact]
        public void PrintQsl_AfterADeleteAndSaveDb_SendsTheQsoShown()
        {
            using (FormHarness h = FormHarness.Start())
            {
                OpenLogWithQso(h);
                // With K1ABC already saved, two more QSOs make three, in the order K1ABC, W1AW,
                // N2YY.
                foreach (string call in new[] { "W1AW", "N2YY" })
                {
                    h.Call("B_New_QSO_Click", null, EventArgs.Empty);
                    h.Type("COL_CALL", call);
                    h.Call("B_Save_QSO_Click", null, EventArgs.Empty);
                }
                // The first QSO is deleted between two database saves, then the navigator moves to
                // the last row, so the request must carry N2YY, the QSO now shown.
                h.Click("B_SaveDB");
                h.Get<BindingNavigator>("BN_QSO").MoveFirstItem.PerformClick();
                h.Get<ToolStripButton>("BN_QSO_DeleteQSO").PerformClick();
                h.Click("B_SaveDB");
                h.Get<BindingNavigator>("BN_QSO").MoveLastItem.PerformClick();
                Poll(h, 2);
                XmlDocument d = Receive(h, "PRIRENIA.UDP.TX.PORT", "B_PrintQSL");
                Assert.Contains("N2YY", d.DocumentElement.InnerXml);
            }
        }
    }
}
