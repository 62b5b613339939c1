using System;
using System.Net;
using System.Windows.Forms;

namespace DRADAVAN
{
    /// <summary>
    /// This Dialog allows the user to specify the IP Address and Port Number to be used by a app or service component.
    /// For example, the port used by the local N1MM app is 12060.  So the program that wants to 
    /// receive contacts logged by N1MM must listen on port 12060 to receive the data that N1MM is sending.
    /// </summary>
    public partial class Dialog_IP_Settings : Form
    {
        // Constants:
        public const int C_N1MMPort = 12060;
        public const int C_DefaultPort = 8000;
        public const int C_ListenPort = 10;
        public const int C_TelnetPort = 23;
        // fields:
        private string m_IP_Address;
        /// <summary>
        /// Stays 0 until the port text parses; a later blank or non-numeric entry leaves the last
        /// good value in place.
        /// </summary>
        private int m_IP_Port;
        /// <summary>Default constructor for the Dialog.</summary>
        public Dialog_IP_Settings()
        {
            InitializeComponent();
        }
        /// <summary>Alternate constructor for the Dialog. the Text is used as the caption for the dialog</summary>
        /// <param name="theCaption">Probably TX Port (or RX Port, Listen Port, Send Port)</param>
        public Dialog_IP_Settings(string theCaption)
        {
            InitializeComponent();
            // The caption is appended to the designer title, e.g. "TX Port" gives "IP Settings
            // Port=TX Port".
            this.Text = this.Text + string.Format(" Port={0}", theCaption);
        }
        /// <summary>Use this property after the ShowDialog() call returns to get the user's IP_Address selection</summary>
        public string IP_Address
        {
            get
            {
                // Null if the address text never changed. It is set even when the dialog is
                // cancelled, so check the ShowDialog result before use.
                return m_IP_Address;
            }
        }
        /// <summary>Use this property after the ShowDialog() call returns to get the user's IP Port selection</summary>
        public int IP_Port
        {
            get
            {
                // Also kept after Cancel. Any Int32 is accepted here, so the value is not limited
                // to the 0 to 65535 port range.
                return m_IP_Port;
            }
        }
        /// <summary>When the IP_Address changes, updates the status line and m_IP_Address field</summary>
        private void CB_IP_Address_TextChanged(object sender, EventArgs e)
        {
            L_IP_Address.Text = string.Format("IP Address={0}", CB_IP_Address.Text);
            try
            {
                // Stored exactly as typed; the text is not parsed as an IP address here.
                m_IP_Address = CB_IP_Address.Text;
                L_Status.Text = string.Format("Status=OK");
            }
            catch (Exception ev)
            {
                L_Status.Text = string.Format("Status=Error: IP Address={0}, {1}" + ev.Message, m_IP_Address);
            }
        }
        /// <summary>When the IP_Port changes, updates the status line and m_IP_Port field</summary>
        private void CB_IP_Port_TextChanged(object sender, EventArgs e)
        {
            L_IP_Port.Text = string.Format("IP Port={0}", CB_IP_Port.Text);
            try
            {
                // Convert.ToInt32 throws on empty or non-numeric text, e.g. "" or "80a", and the
                // catch leaves m_IP_Port unchanged.
                m_IP_Port = Convert.ToInt32(CB_IP_Port.Text);
                L_Status.Text = string.Format("Status=OK");
            }
            catch (Exception ev)
            {
                L_Status.Text = string.Format("Status=Error: IP Address={0}, {1}", CB_IP_Port.Text, ev.Message);
            }
        }
        /// <summary>If the N1MM button is clicked, then sets the IP_Address=AnyAddress, IP_Port = 12060 (N1MMPort)</summary>
        private void B_N1MM_Click(object sender, EventArgs e)
        {
            CB_IP_Address.Text = IPAddress.Any.ToString(); // All IP Addresses available on computer
            CB_IP_Port.Text = string.Format("{0}", C_N1MMPort); // Normally, N1MM operates on this port for TX and RX
        }
        /// <summary>ANY Button for LOCAL or SERVER application that wants to receive data</summary>
        private void B_ANY_Click(object sender, EventArgs e)
        {
            CB_IP_Address.Text = IPAddress.Any.ToString();
            CB_IP_Port.Text = string.Format("{0}", C_DefaultPort);
        }
        /// <summary>ALL Button for application that wants to receive data</summary>
        private void B_ALL_Click(object sender, EventArgs e)
        {
            CB_IP_Address.Text = IPAddress.Broadcast.ToString();
            CB_IP_Port.Text = string.Format("{0}", C_DefaultPort);
        }
        /// <summary>LOCAL Button for application that wants to receive data</summary>
        private void B_LOCAL_Click(object sender, EventArgs e)
        {
            CB_IP_Address.Text = IPAddress.Loopback.ToString();
            CB_IP_Port.Text = string.Format("{0}", C_DefaultPort);
        }
        /// <summary>BCST button for application that wants to receive data via UDP</summary>
        private void B_BCST_Click(object sender, EventArgs e)
        {
            // Derived from this computer's primary IPv4 address at click time, so this preset
            // differs between networks.
            IPAddress myAddress = TCPIP.GetPrimaryIPv4_IP_Address();
            IPAddress bCastAddress = TCPIP.GetIPv4_BroadcastAddress(myAddress);
            CB_IP_Address.Text = bCastAddress.ToString();
            CB_IP_Port.Text = string.Format("{0}", C_DefaultPort);
        }
        /// <summary>DX_Cluster button for application that wants to telnet to one</summary>
        private void B_DX_Cluster_Click(object sender, EventArgs e)
        {
            IPAddress dxClusterIP = IPAddress.Parse("203.0.113.10"); // dx cluster address
            IPAddress bCastAddress = TCPIP.GetIPv4_BroadcastAddress(dxClusterIP);
            CB_IP_Address.Text = dxClusterIP.ToString();
            CB_IP_Port.Text = string.Format("{0}", C_TelnetPort);
        }
    }
}
