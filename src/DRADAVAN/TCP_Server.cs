/******************************************************************************
 * Program:            TCP_SERVER.cs                                          *
 *                                                                            *
 * Summary:            Contains classes for handling TCP DataGram messages.    *
 *                                                                            *
 ******************************************************************************/

using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DRADAVAN;

namespace DRADAVAN
{
    /// <summary>
    /// A single-connection TCP server: Start creates the listener and a thread that binds, waits
    /// for one client, passes each received chunk to ReceiveRoutine and closes everything when that
    /// client disconnects; Send writes back on the accepted client's stream, and NotifyRoutine
    /// reports each state change through IPStatus and Message.
    /// </summary>
    public class TCP_Server
    {
        public IP_Status IPStatus
        {
            get { return m_IP_Status;  }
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
            set { m_NotifyRoutine = value;  }
        }


        private const string c_Default_IP_Address = "0.0.0.0";
        private const int c_DefaultPort = 8000;
        private const int c_ReceiveBufferSize = 4096;
        private const int c_TransmitBufferSize = 4096;


        private TcpListener m_TCP_ServerListener;
        private TcpClient m_TCP_ServerClient;
        private NetworkStream m_TCP_ServerReceiveStream;
        private string m_IP_Address;
        private int m_Port;
        private IPEndPoint  m_IPEndPoint;
        private byte[] m_ReceiveBuffer;
        private byte[] m_TransmitBuffer;
        private Thread m_ServerListenerThread;
        private ReceiveRoutine m_ReceiveRoutine;
        private NotifyRoutine m_NotifyRoutine;
        private IP_Status m_IP_Status;

        private string m_Message = "";

        //=========================================================================
        // TCP_Server()
        //
        // This method is the default constructor.
        //=========================================================================

        public TCP_Server()
        {
            m_IP_Address = c_Default_IP_Address;
            m_Port       = c_DefaultPort;
            
            m_ReceiveRoutine = null;
        }

        public TCP_Server(string theReceiver_IP_Address, int theReceiverPort, ReceiveRoutine theReceiveRoutine)
        {
            m_IP_Address = theReceiver_IP_Address;
            m_Port       = theReceiverPort;
            // Like the client, this constructor leaves IPStatus at the enum's default value.
            ReceiveRoutine = theReceiveRoutine;
        }

        //=========================================================================
        // Configure()
        //
        // This method asks the user for the IP address and port.
        //=========================================================================

        public int Configure(string theCaption = "SERVER")
        {
            int retval;

            // As in the other Configure methods, OK stores the address and port and returns 0, and
            // any other result returns 1; a listener that is already running keeps its old
            // endpoint until Stop and Start are called.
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
        // This method listens for incoming requests.
        //=========================================================================
        

        public int Start()
        {
            try
            {
                // IPAddress.Parse accepts only a literal address, not a host name; a malformed one
                // throws here and is reported as IP_Error through the catch.
                m_IPEndPoint = new IPEndPoint(IPAddress.Parse(m_IP_Address), m_Port);
                 // Constructing the listener does not bind it; binding happens when Listen calls
                 // Start on the new thread, so a port already in use is reported from there, after
                 // this method has already announced the listener as active.
                 m_TCP_ServerListener = new TcpListener(m_IPEndPoint);
                m_ServerListenerThread = new System.Threading.Thread(this.Listen);
                m_ServerListenerThread.Name = string.Format("TCP Listen Port {0}", m_Port);
                m_ServerListenerThread.Start();
                m_IP_Status = IP_Status.IP_TCP_Active;
                m_Message = string.Format("TCP Listen Port Started on IP={0}, Port={1}", m_IP_Address, m_Port);
                this.NotifyRoutine();

            }

            catch
            {
                // The catch leaves Message at its previous text, and the method returns 0 on both
                // paths, so callers learn of a failure only through IPStatus or the notification.
                m_IP_Status = IP_Status.IP_Error;
                this.NotifyRoutine();
            }

            return 0;  
        }

        //=========================================================================
        // Stop()
        //
        // This method stops the listener and its thread.
        //=========================================================================

        public int Stop()
        {
            // Stop the Listener
             m_TCP_ServerListener.Stop();

             // Stop the thread
             if (m_ServerListenerThread != null)
                m_ServerListenerThread.Abort();

             // Stop needs Start to have run first, because it begins by stopping the listener;
             // stopping the listener closes only the listening socket, and Abort then ends the
             // thread whether it is waiting for a client or reading from one.
             m_IP_Status = IP_Status.IP_Inactive;

             m_Message = string.Format("TCP Listen Port Stopped");
             this.NotifyRoutine();

            return 0;
        }
        
        //=========================================================================
        // Listen()
        //
        // This method runs as a thread listening for incoming requests.
        //=========================================================================

        private void Listen()
        {
            // The buffer is allocated once on this thread and reused for every read of the
            // connection.
            m_ReceiveBuffer = new byte[c_ReceiveBufferSize];

            try
            {
                // The socket is bound here; if another socket already holds the endpoint this
                // throws, which is reported as a duplicate server and ends the thread.
                m_TCP_ServerListener.Start();
            }

            catch(Exception e)
            {
                Message  = string.Format("Duplicate Server: {0}", e.Message);
                IPStatus = IP_Status.IP_Error;
                this.NotifyRoutine();
                return;
            }

            m_IP_Status = IP_Status.IP_TCP_Active;
            // Message still holds the text set by Start when this notification runs.
            this.NotifyRoutine();

            int bytesReceived;
            string incomingMessage;

            while (true)
            {
                // Wait for connection
                m_TCP_ServerClient                  = m_TCP_ServerListener.AcceptTcpClient();
                // AcceptTcpClient blocks this thread until a client connects.
                m_IP_Status = IP_Status.IP_TCP_Connected;

                m_Message = string.Format("TCP Listen Port Connected on IP={0}, Port={1}", m_IP_Address, m_Port);
                this.NotifyRoutine();

               // Get receive stream and loop through calling client received data handler
                // for each incoming message.
                m_TCP_ServerReceiveStream   = m_TCP_ServerClient.GetStream();
                try
                {
                    // Read returns 0 when the client closes gracefully, ending the inner loop;
                    // each nonzero chunk, up to 4096 bytes and with no message framing, is decoded
                    // as ASCII and passed to the receive routine on this thread.
                    while ((bytesReceived       = m_TCP_ServerReceiveStream.Read(m_ReceiveBuffer, 0, m_ReceiveBuffer.Length)) != 0)
                    {
                        incomingMessage = System.Text.Encoding.ASCII.GetString(m_ReceiveBuffer, 0, bytesReceived);
                        // With no receive routine the incoming data is still read, and so drained
                        // from the connection, but discarded.
                        if (m_ReceiveRoutine != null)
                            m_ReceiveRoutine(incomingMessage);
                    }
                }
                catch (System.IO.IOException)
                {
                    // A reset or network error ends the connection like a normal close.
                }

                // The status returns to IP_TCP_Active, and then both the client and the listening
                // socket are closed.
                m_IP_Status = IP_Status.IP_TCP_Active;

                m_TCP_ServerClient.Close();
                // Stopping the listener and leaving while (true) means each Start serves exactly
                // one connection; another client can connect only after Start runs again and
                // creates a new listener and thread.
                m_TCP_ServerListener.Stop();

                m_Message = string.Format("TCP Listen Port Disconnected");
                this.NotifyRoutine();
                break;

            }       // End while (true)...
        }           // End of Listen()

        //=========================================================================
        // void Send(string theString)
        //
        // This method sends a string to TCP client.
        //=========================================================================

        public void Send(string theString)
        {
            // Data goes to the stream of the most recently accepted client, so a client must have
            // connected first; the text is ASCII-encoded, one byte per character.
            m_TransmitBuffer = System.Text.Encoding.ASCII.GetBytes(theString);

            m_TCP_ServerReceiveStream.Write(m_TransmitBuffer, 0, m_TransmitBuffer.Length);
            
        }   // Send()

        
    }   // TCP_Server
}
