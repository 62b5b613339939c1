//=============================================================================
// Program:             TCP_Client.cs                                         //
//                                                                            //
// Summary:             This file contains the code to build a TCP Client;    //
//                      used to test a TCP Server with a standalone client.   //
//                                                                            //
//=============================================================================

using System;
using System.Net.Sockets;
using System.Threading;
using System.Text;

namespace DRADAVAN
{
    /// <summary>
    /// A single outgoing TCP connection: Start connects synchronously and starts a receive thread
    /// that hands decoded text to ReceiveRoutine, Send writes on the same stream from the caller's
    /// thread, and NotifyRoutine is invoked after IPStatus and Message are updated on each state
    /// change.
    /// </summary>
    public class TCP_Client
    {
        public TcpClient TcpClient
        {
            get { return m_TcpClient; }
        }

        public IP_Status IPStatus
        {
            get { return m_IP_Status; }
            set { m_IP_Status = value; }
        }

        public string Message
        {
            get { return m_Message; }
            set { m_Message = value; }
        }

        public string IPADDR
        {
            get { return m_IP_Address; }
            set { m_IP_Address = value; }
        }

        public int Port
        {
            get { return m_Port; }
            set { m_Port = value; }
        }

        public ReceiveRoutine ReceiveRoutine
        {
            set { m_ReceiveRoutine = value;  }
            get { return m_ReceiveRoutine;   }

        }

        public NotifyRoutine NotifyRoutine
        {
            get { return m_NotifyRoutine;  }
            set { m_NotifyRoutine = value; }
        }


        private const string c_Default_IP_Address = "127.0.0.1";
        private const int c_DefaultPort = 8000;
        private const int c_ReceiveBufferSize = 4096;
        private const int c_TransmitBufferSize = 4096;

        private Thread m_ClientListenerThread;
        private string m_IP_Address;
        private int m_Port;
        private TcpClient m_TcpClient = null;
        private NetworkStream m_ClientNetworkStream;
        /// <summary>
        /// Each Send replaces this array with the encoded message, so its initial size places no
        /// limit on message length.
        /// </summary>
        private byte[] m_TransmitBuffer = new byte[c_TransmitBufferSize];
        /// <summary>
        /// Receive allocates a fresh array of c_ReceiveBufferSize, so each ReceiveRoutine call
        /// carries at most 4096 characters.
        /// </summary>
        private byte[] m_ReceiveBuffer  = new byte[c_ReceiveBufferSize];
        private ReceiveRoutine m_ReceiveRoutine;
        private NotifyRoutine m_NotifyRoutine;
        private IP_Status m_IP_Status;
        private string m_Message = "";

        //=========================================================================
        // TCP_Client()
        //
        // This method is the default constructor.
        //=========================================================================

        public TCP_Client()
        {
            m_IP_Address = c_Default_IP_Address;
            m_Port       = c_DefaultPort;    
            m_ReceiveRoutine = null;
            m_IP_Status = IP_Status.IP_Unknown;
        }

        public TCP_Client(string theReceiver_IP_Address, int theReceiverPort, ReceiveRoutine theReceiveRoutine)
        {
            m_IP_Address = theReceiver_IP_Address;
            m_Port       = theReceiverPort;
            // This constructor leaves IPStatus at the enum's default value instead of IP_Unknown;
            // the receive routine can also be assigned later through the property, as long as that
            // happens before Start.
            this.ReceiveRoutine = theReceiveRoutine;
        }

        //=========================================================================
        // Configure()
        //
        // This method asks the user for the IP address and port.
        //=========================================================================

        public int Configure(string theCaption = "CLIENT")
        {
            int retval;

            // When the user confirms with OK the dialog's address and port are stored and 0 is
            // returned, otherwise 1 is returned with the settings untouched; new values take
            // effect only at the next Start.
            Dialog_IP_Settings IP_Settings = new Dialog_IP_Settings();

            IP_Settings.Text += string.Format(" {0}", theCaption);

            if (IP_Settings.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                IPADDR = IP_Settings.IP_Address;
                Port = IP_Settings.IP_Port;
                retval = 0;
            }
            else
            {
                return 1;
            }

            return retval;
        }

        //=========================================================================
        // Start()
        //
        // This method starts a local Client (test).
        //=========================================================================

        public void Start()
        {
            try
            {
                // This constructor resolves the host and connects before returning, so Start
                // blocks the calling thread until the connection succeeds or fails; a refused
                // connection or an unresolvable host lands in the catch.
                m_TcpClient = new TcpClient(m_IP_Address, m_Port);
            }

            catch (Exception e)
            {
                Message = string.Format("Server Not Available: {0}", e.Message);
                IPStatus = IP_Status.IP_TCP_UnableToConnect;
                // Every path of Start and Stop invokes NotifyRoutine, so it must be assigned
                // before either is called.
                this.NotifyRoutine();
                return;
            }

            if (m_TcpClient.Connected == false)
            {
                IPStatus = IP_Status.IP_TCP_UnableToConnect;
                m_Message    = string.Format("Unable to Start TCP Client Port Started on IP={0}, Port={1}", m_IP_Address, m_Port);
                this.NotifyRoutine();
            }

            else
            {
                // The stream is taken before the receive thread starts because Receive reads
                // m_ClientNetworkStream as soon as it runs.
                m_ClientNetworkStream = m_TcpClient.GetStream();

                // A new Thread is a foreground thread by default, so while it is blocked in Read
                // it keeps the process alive until Stop ends it.
                m_ClientListenerThread = new System.Threading.Thread(this.Receive);
                m_ClientListenerThread.Name = string.Format("TCP Client Receive Port {0}", m_Port);
                m_ClientListenerThread.Start();

                IPStatus = IP_Status.IP_TCP_Connected;

                m_Message  = string.Format("TCP Client Port Started on IP={0}, Port={1}", m_IP_Address, m_Port);
                this.NotifyRoutine();
            }
        }

        //=========================================================================
        // Stop()
        //
        // This method stops the local Client.
        //=========================================================================

        public void Stop()
        {
            // Closing the stream first makes a Read blocked on the receive thread fail, which
            // Receive turns into a final empty-string call to the receive routine; Abort then ends
            // the thread if it is still running. Each step checks for null, so Stop can run before
            // Start.
            if (m_ClientNetworkStream != null)
                m_ClientNetworkStream.Close();

            if(m_TcpClient != null)
                m_TcpClient.Close();

            if (m_ClientListenerThread != null)
                m_ClientListenerThread.Abort();

            // Message is not changed here, so NotifyRoutine sees the text left by the last Start.
            IPStatus = IP_Status.IP_Inactive;
            this.NotifyRoutine();
        }

        //=========================================================================
        // void Send(string theString)
        //
        // This method sends a string to the TCP server.
        //=========================================================================

        public void Send(string theString)
        {
             // ASCII encoding sends one byte per character and replaces any character outside 0 to
             // 127 with '?'.
             m_TransmitBuffer = System.Text.Encoding.ASCII.GetBytes(theString);

            // This needs a successful Start: before it the stream field is null, and after Stop
            // the stream is closed and Write throws.
            m_ClientNetworkStream.Write(m_TransmitBuffer, 0, m_TransmitBuffer.Length);

        }   // Send()
        
        //=========================================================================
        // Receive()
        //
        // This method runs as a thread receiving incoming data.
        //=========================================================================

        private void Receive()
        {
            m_ReceiveBuffer = new byte[c_ReceiveBufferSize];

            // Ends after the peer closes or Read fails, once the routine has been called with "".
            while (true)
            {
                int receiveLength;
                try
                {
                    // Read blocks until data arrives and returns 0 only when the peer closes its
                    // side; TCP keeps no message boundaries, so one call may deliver part of a
                    // sent string or several joined together.
                    receiveLength = m_ClientNetworkStream.Read(m_ReceiveBuffer, 0, m_ReceiveBuffer.Length);
                }

                catch
                {
                    // Any read failure, including the one caused by Stop closing the stream, is
                    // handled exactly like a close by the peer.
                    receiveLength = 0;
                }

                string incomingMessage;
                if (receiveLength > 0)
                    incomingMessage = System.Text.Encoding.ASCII.GetString(m_ReceiveBuffer, 0, receiveLength);
                else
                    incomingMessage = "";

                // The routine runs on this receive thread, not on the thread that created the
                // client, so a handler that updates Windows Forms controls has to marshal to the
                // UI thread itself.
                if (m_ReceiveRoutine != null)
                    m_ReceiveRoutine(incomingMessage);

                if (receiveLength == 0)
                    break;
            }
        }   // Receive()

     }
}
