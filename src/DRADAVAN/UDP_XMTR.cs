/******************************************************************************
 * Program:            UDP_XMTR.cs                                            *
 *                                                                            *
 * Summary:            Contains classes for handling UDP Datagram messages.   *
 *                                                                            *
 ******************************************************************************/

using System;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Collections;       // For IEnumerable

namespace DRADAVAN
{
    #region UDP_XMTR class

    /// <summary>
    /// A UDP sender: Start creates an unbound IPv4 socket and fixes the destination, Send encodes a
    /// string and starts an asynchronous send to that destination, and IPStatus gates sending,
    /// being set to IP_Inactive by Stop or by a failed send completion.
    /// </summary>
    internal class UDP_XMTR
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

        public NotifyRoutine NotifyRoutine
        {
            get { return m_NotifyRoutine; }
            set { m_NotifyRoutine = value; }
        }

        public int Port
        {
            get { return m_Port; }
            set { m_Port = value; }
        }

        private const string c_Default_IP_Address = "127.0.0.1";
        private const int c_DefaultPort = 8001;


        private string m_IP_Address;
        private int m_Port;
        private IP_Status m_IP_Status;
        private NotifyRoutine m_NotifyRoutine;

        private Socket m_Socket = null;
        private IPEndPoint m_IPEndPoint = null;
        /// <summary>
        /// The same destination as m_IPEndPoint, held as an EndPoint for BeginSendTo.
        /// </summary>
        private EndPoint m_EndPoint;
        private byte[] m_TransmitBuffer;

        private string m_Message = "";

        // Configure receiver connection and handling routine
        private bool m_PortSharingEnabled = false;
        private bool m_BroadcastEnabled = false;

        //=========================================================================
        // UDP_XMTR()
        //
        // This method is the default constructor.
        //=========================================================================

        public UDP_XMTR()
        {
            m_IP_Address = c_Default_IP_Address;
            m_Port = c_DefaultPort;
        }

        public UDP_XMTR(string theSender_IP_Address, int theSenderPort, bool isPortSharingEnabled = true, bool isBroadcastEnabled = false)
        {
            m_IP_Address = theSender_IP_Address;
            m_Port = theSenderPort;
            m_PortSharingEnabled = isPortSharingEnabled;
            m_BroadcastEnabled = isBroadcastEnabled;
        }

        //=========================================================================
        // Configure()
        //
        // This method asks the user for the IP address and port.
        //=========================================================================

        public int Configure(string theCaption = "XMTR")
        {
            int retval;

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
        // This method starts the open port command.
        //=========================================================================

        public int Start()
        {

            // InterNetwork limits destinations to IPv4 addresses; the socket is neither bound nor
            // connected here, so the system assigns a local port at the first send.
            m_Socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // A malformed address makes Parse throw out of Start after the socket has been
            // created, leaving IPStatus unchanged.
            m_IPEndPoint = new IPEndPoint(IPAddress.Parse(m_IP_Address), m_Port);
            m_EndPoint = (m_IPEndPoint);
           
            m_IP_Status  = IP_Status.IP_UDP_Active;
            bool useExclusiveAddress = m_Socket.ExclusiveAddressUse;
            // ExclusiveAddressUse has to be set before the socket is bound, which here happens
            // implicitly at the first send; with sharing enabled, the constructor's default,
            // exclusive use is turned off.
            m_Socket.ExclusiveAddressUse = !m_PortSharingEnabled;
            
            return 0;
        }

        //=========================================================================
        // Stop()
        //
        // This method closes the socket.
        //=========================================================================

        public int Stop()
        {
            // Called before Start, Stop only updates the status.
            if (m_Socket != null)
                m_Socket.Close();

            // With the status IP_Inactive, later Send calls return without touching the closed
            // socket until Start creates a new one.
            m_IP_Status = IP_Status.IP_Inactive;

            return 0;
        }

        //=========================================================================
        // Send(string theMessage)
        //
        // This method sends the message to the remote machine.
        //=========================================================================

        public int Send(string theMessage)
        {
            DataGram theDataGram = new DataGram();
            string tempBuffer;

            List<byte> bytesToSend = new List<byte>();

            // An empty message sends nothing and returns 0; a null message throws at Length.
            if(theMessage.Length > 0)
            {
                tempBuffer = theMessage;
                // UTF-8 here differs from the ASCII used by the TCP classes, so a non-ASCII
                // character takes several bytes and arrives intact only if the receiver decodes
                // UTF-8.
                bytesToSend.AddRange(System.Text.Encoding.UTF8.GetBytes(tempBuffer));
                m_TransmitBuffer = bytesToSend.ToArray();
                
                // The message is encoded before this check, and in any state other than
                // IP_UDP_Active it is dropped with the same return value of 0.
                switch (m_IP_Status)
                {
                    case IP_Status.IP_UDP_Active:       // Valid to Send
                        break;
                    default:                            // NOT Valid to Send
                        return 0;
                }

                try
                {
                    // BeginSendTo returns immediately, and completion runs UDP_ClientSend on a
                    // thread-pool thread; it is given the array just built, so a later Send that
                    // replaces m_TransmitBuffer does not change a send already in progress.
                    m_Socket.BeginSendTo(m_TransmitBuffer, 0, m_TransmitBuffer.Length, SocketFlags.None, m_EndPoint,
                                                                      new AsyncCallback(UDP_ClientSend), null);
                }

                catch
                {
                    // Only exceptions thrown while starting the send set IP_Error; errors reported
                    // at completion are handled in UDP_ClientSend, and the method returns 0 in
                    // every case.
                    m_IP_Status = IP_Status.IP_Error;
                }
            }

                return 0;
        }   // Send

        //=========================================================================
        // UDP_ClientSend(IAsyncResult ar)
        //
        // This method completes the asynchronous send.
        //=========================================================================

        private void UDP_ClientSend(IAsyncResult ar)
        {
            try
            {
                // Any exception here, including one from a socket that Stop closed while the send
                // was pending, sets IP_Inactive, which blocks further sends until Start runs
                // again.
                m_Socket.EndSend(ar);
            }

            catch
            {
                m_IP_Status     = IP_Status.IP_Inactive;
            }
        }




    }   // class UDP_XMTR

    #endregion
}   // namespace DRADAVAN
