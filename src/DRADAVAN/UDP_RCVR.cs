/******************************************************************************
 * Program:            UDP_RCVR.cs                                            *
 *                                                                            *
 * Summary:            Contains classes for handling UDP Datagram messages.   *
 *                                                                            *
 ******************************************************************************/

using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace DRADAVAN
{
    #region UDP_RCVR class

    /// <summary>
    /// A UDP listener: Start binds a socket with address reuse and starts a polling thread that
    /// passes each datagram to ReceiveRoutine, and Stop raises a flag that the thread checks before
    /// it closes the socket and exits.
    /// </summary>
    internal class UDP_RCVR
    {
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
            set { m_ReceiveRoutine = value; }
            get { return m_ReceiveRoutine; }

        }

        public NotifyRoutine NotifyRoutine
        {
            get { return m_NotifyRoutine; }
            set { m_NotifyRoutine = value; }
        }


        private const string c_Default_IP_Address = "127.0.0.1";
        private const int c_DefaultPort = 8000;     // Receiver Port


        private string m_IP_Address;
        private int m_Port;
        private IP_Status m_IP_Status;
        private ReceiveRoutine m_ReceiveRoutine;
        private NotifyRoutine m_NotifyRoutine;
        /// <summary>
        /// Written by Stop on the caller's thread and read by the polling thread, which looks at it
        /// only when no datagram is waiting.
        /// </summary>
        private bool m_TerminateReceiver;

        /// <summary>
        /// Start sets this to the local endpoint for the bind; after that each Receive overwrites
        /// it with the sender's address and port.
        /// </summary>
        private IPEndPoint m_ReceiverIPEndPoint = null;  // my Receiver       
        private UdpClient m_UDP_Receiver = null;
        private Thread m_ListenerThread = null;

        private byte[] m_ReceiveBuffer;

        private string m_Message = "";

        // Configure receiver connection and handling routine
        private bool m_PortSharingEnabled = false;
        private bool m_BoradcastEnabled = false;

        //=========================================================================
        // UDP_RCVR()
        //
        // This method is the default constructor.
        //=========================================================================

        public UDP_RCVR()
        {
            m_IP_Address = c_Default_IP_Address;
            m_Port = c_DefaultPort;
            
            ReceiveRoutine = null;
        }

        public UDP_RCVR(string theReceiver_IP_Address, int theReceiverPort, ReceiveRoutine theReceiveRoutine, bool isPortSharingEnabled = true, bool isBroadcastEnabled = false)
        {
            m_IP_Address = theReceiver_IP_Address;
            m_Port      = theReceiverPort;
            m_ReceiveRoutine = theReceiveRoutine;
            m_PortSharingEnabled = isPortSharingEnabled;
            m_BoradcastEnabled = isBroadcastEnabled;
        }

        //=========================================================================
        // Configure()
        //
        // This method asks the user for the IP address and port.
        //=========================================================================

        public int Configure(string theCaption = "RCVR")
        {
            int retval;

            Dialog_IP_Settings IP_Settings = new Dialog_IP_Settings();
            
            IP_Settings.Text += string.Format(" {0}", theCaption);

            if (IP_Settings.ShowDialog() == DialogResult.OK)
            {
                IPADDR = IP_Settings.IP_Address;
                Port   = IP_Settings.IP_Port;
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
        // This method listens for incoming requests.
        //=========================================================================

        public int Start()
        {
            // The flag is cleared before the thread starts, so one left set by an earlier Stop
            // does not end the new loop at once.
            m_TerminateReceiver = false;

            try
            {
                // The address must be a literal IP; failures in Parse, socket creation or Bind all
                // land in the catch, which sets IP_Error without notifying and still returns 0, so
                // callers must read IPStatus.
                m_ReceiverIPEndPoint = new IPEndPoint(IPAddress.Parse(m_IP_Address), m_Port);

                // ReuseAddress is set before the bind so that it applies to this socket's own
                // binding.
                m_UDP_Receiver = new UdpClient(m_ReceiverIPEndPoint.AddressFamily);
                bool useExclusiveAddress = m_UDP_Receiver.Client.ExclusiveAddressUse;
                m_UDP_Receiver.Client.SetSocketOption(SocketOptionLevel.Socket,
                                                      SocketOptionName.ReuseAddress, true);
                m_UDP_Receiver.Client.Bind(m_ReceiverIPEndPoint);

                // The thread is created only after a successful bind, so the polling loop always
                // works on a bound socket.
                m_ListenerThread = new Thread(UDP_ServerReceive);
                m_ListenerThread.Name = string.Format("UDP Listen Port {0}", m_Port);
                m_ListenerThread.Start();
                // Neither this status change nor any other in this class is passed to
                // NotifyRoutine; callers read IPStatus after Start returns.
                m_IP_Status = IP_Status.IP_UDP_Active;
            }
            catch (Exception e)
            {
                m_IP_Status = IP_Status.IP_Error;
                string exceptionMessage = e.Message;
            }

            return 0;
        }

        //=========================================================================
        // Stop()
        //
        // This method stops the receiver thread.
        //=========================================================================
        
        public int Stop()
        {
            // Join waits until the polling loop sees the flag, which happens only after every
            // datagram already queued has been delivered; the socket is closed by that thread, not
            // here.
            m_TerminateReceiver = true;

            if (m_ListenerThread != null)
            {
                // If the thread already ended through an exception, Join returns at once.
                m_ListenerThread.Join();        // Wait for thread to terminate gracefully
                m_ListenerThread = null;
            }
 
            m_IP_Status = IP_Status.IP_Inactive;

            return 0;
        }

        //=========================================================================
        // UDP_ServerReceive()
        //
        // This method runs in a thread for receiving incoming requests.
        //=========================================================================

        private void UDP_ServerReceive()
        {
            try
            {
                while (true)
                {
                    // See if there is incoming UDP DataGram
                    if (m_UDP_Receiver.Available > 0)
                    {
                        // Receive returns one whole datagram as a new array and fills the endpoint
                        // with the sender's address and port.
                        m_ReceiveBuffer = m_UDP_Receiver.Receive(ref m_ReceiverIPEndPoint);
                        ProcessReceivedData(ref m_ReceiveBuffer);
                    }
                    else
                    {
                        if (m_TerminateReceiver)
                        {
                            m_UDP_Receiver.Close();
                            break;
                        }
                        else
                        {
                            // Polling with a short sleep rather than blocking in Receive lets the
                            // loop notice the terminate flag without another thread having to
                            // close the socket; the sleep lasts at least one millisecond and may
                            // be longer, depending on the system timer.
                            Thread.Sleep(1);
                        }
                    }
                }   // while (true)
            }   // try

            catch (Exception e)
            {
                // Any exception, including one thrown by the receive routine, ends the loop, and
                // the socket is closed on this path.
                m_UDP_Receiver.Close();
                // After an exception the status is IP_Inactive, the same value Stop sets.
                m_IP_Status = IP_Status.IP_Inactive;
                string exceptionMessage = e.Message;
                string stackTrace = e.StackTrace;
                string source = e.Source;           // Appears to be the calling assembly
            } 
        }   // UDP_ServerReceive()

        //=========================================================================
        // ProcessReceivedData(byte[] theBuffer)
        //=========================================================================

        private void ProcessReceivedData(ref byte[] theBuffer)
        {
            // The whole datagram, at its full length, is turned into a string by
            // TCPIP.DisplayRawPacket, and that string is what the receive routine gets, on this
            // polling thread.
            string rawMessage = TCPIP.DisplayRawPacket(ref theBuffer, theBuffer.Length);

            // ReceiveRoutine must be set before datagrams arrive: a null routine throws here, and
            // the catch in UDP_ServerReceive then closes the socket and ends the receiver.
            m_ReceiveRoutine(rawMessage);
        }   // ProcessReceivedData(byte[] theBuffer)



    }   // class UDP_RCVR

    #endregion

}   // namespace DRADAVAN
