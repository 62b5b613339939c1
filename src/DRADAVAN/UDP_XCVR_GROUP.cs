/*
 * Manages UDP transmitters and receivers built from configuration text and controls them as one
 * group. The constructor creates transmitters from "host:port" entries and receivers from port
 * numbers. All receivers listen on any local address and share one receive callback. Start and
 * Stop handle transmitters before receivers, Send passes one message to every transmitter, and
 * IPStatus summarizes the group.
 */
namespace DRADAVAN
{
    using System;
    using System.Net.Sockets;


    /// <summary>
    /// 
    /// Class is used for collecting message from UDP Server.
    /// CLass is used with multiple recevers and transmitters.
    /// 
    /// </summary>

    class UDP_XCVR_GROUP
    {

        // Variable Section

        private UDP_RCVR[]  m_RCVR;
        private UDP_XMTR[]  m_XMTR;

        /// <summary>
        /// This is the group status. The constructor and Start set it to UDP active, any member
        /// reporting an error sets it to IP_Error, and Stop sets it to Inactive at its end, which
        /// also replaces an error raised while stopping.
        /// </summary>
        private IP_Status   m_IP_Status;

        private bool m_PortSharingtEnabled = false;

        private bool m_BoradcastEnabled = false;

        public IP_Status     IPStatus
        {
            get { return this.m_IP_Status; }
            set { this.m_IP_Status = value; }
        }




        // Class Constructor

        public UDP_XCVR_GROUP(string theXMTR_Address_List, string theRCVR_Port_List, ReceiveRoutine theReceiveRoutine, bool isPortSharingEnabled = true, bool isBroadcastEnabled = false)
        {

            // Both flags must be stored before the Create calls, because every member is built
            // with them.
            m_PortSharingtEnabled = isPortSharingEnabled;
            m_BoradcastEnabled = isBroadcastEnabled;


            Create_UDP_Transmitters(theXMTR_Address_List);
            Create_UDP_Receivers(theRCVR_Port_List, theReceiveRoutine);

            // Status reads as UDP active even before Start has been called.
            this.m_IP_Status = IP_Status.IP_UDP_Active;

        }




        public void Start()
        {
               // Status is reset to active first, so an earlier error is cleared before the
               // members report again.
               this.m_IP_Status = IP_Status.IP_UDP_Active;

               Start_UDP_Transmitters();
               Start_UDP_Receivers();

        }



        public void Stop()
        {
            
            Stop_UDP_Transmitters();
            Stop_UDP_Receivers();

          this.m_IP_Status = IP_Status.IP_Inactive;

        }




        /// <summary>
        /// Does nothing when no transmitter list was given.
        /// </summary>
        public void Send(string theMessage)
        {
            int i;

            if (this.m_XMTR != null)
            {
                for (i = this.m_XMTR.GetLowerBound(0); i <= this.m_XMTR.GetUpperBound(0); i++)
                {
                    this.m_XMTR[i].Send(theMessage);
                }
            }

        } // End of Send


        private void Create_UDP_Receivers(string theRCVR_Port_List, ReceiveRoutine theReceiveRoutine)
        {

            char[] delimiter = { ' ', ',', ';' };

            // Entries are split on space, comma or semicolon without removing empty ones. So
            // "5000, 5001" yields an empty entry, which becomes a port-0 receiver after a warning
            // box.
            string[] port_address_string = theRCVR_Port_List.Split(delimiter);

            string rcvr_address = "0.0.0.0";
            int rcvr_port = 0;

            int lower;
            int upper;
            int i;


            lower = port_address_string.GetLowerBound(0);
            upper = port_address_string.GetUpperBound(0);


            // An empty port list leaves m_RCVR null, which the start and stop loops check for.
            if (theRCVR_Port_List.Length > 0)
            {
                this.m_RCVR = new UDP_RCVR[upper - lower + 1];

                for (i = lower; i <= upper; i++)
                {
                    try
                    {
                        rcvr_port = Convert.ToInt32(port_address_string[i]);
                    }
                    catch
                    {
                        rcvr_port = 0;
                        System.Windows.Forms.MessageBox.Show(String.Format("HFAUTO:\r\nPort Number[{0}] = {1} is Invalid, Change Configuration File",i,port_address_string[i]));
                    }


                    this.m_RCVR[i] = new UDP_RCVR(rcvr_address, rcvr_port, theReceiveRoutine,this.m_PortSharingtEnabled,this.m_BoradcastEnabled);

                }
            }

        } // End of Create_UDP_Receivers


        private void Create_UDP_Transmitters(string theXMTR_AddressList)
        {

            char[] delimiter1 = { ' ', ',', ';' };
            char[] delimiter2 = { ':' };


            // Unlike the receiver list, empty entries are dropped here. An entry without ":port",
            // or with a bad port, gets port 0 silently, because the index or format exception is
            // caught.
            string[] all_address_string = theXMTR_AddressList.Split(delimiter1, StringSplitOptions.RemoveEmptyEntries);
            string[] address_port_string;

            string xmtr_address;
            int xmtr_port;

            int lower;
            int upper;
            int i;


            lower = all_address_string.GetLowerBound(0);
            upper = all_address_string.GetUpperBound(0);


            // A list made only of delimiters gives an empty array rather than null.
            if (theXMTR_AddressList.Length > 0)
            {
                this.m_XMTR = new UDP_XMTR[upper - lower + 1];

                for (i = lower; i <= upper; i++)
                {
                    address_port_string = all_address_string[i].Split(delimiter2);
                    xmtr_address = address_port_string[0];

                    try
                    {
                        xmtr_port = Convert.ToInt32(address_port_string[1]);
                    }
                    catch
                    {
                        xmtr_port = 0;
                    }


                    this.m_XMTR[i] = new UDP_XMTR(xmtr_address,xmtr_port, this.m_PortSharingtEnabled,this.m_BoradcastEnabled);

                }
            }

        } // End of Create_UDP_Transmitters



        /// <summary>
        /// One member's IP_Error marks the whole group, and later members that start cleanly do not
        /// clear it.
        /// </summary>
        private void Start_UDP_Receivers()
        {
            int i;

            if (this.m_RCVR != null)
            {
                for (i = this.m_RCVR.GetLowerBound(0); i <= this.m_RCVR.GetUpperBound(0); i++)
                {
                    this.m_RCVR[i].Start();

                    if (this.m_RCVR[i].IPStatus == IP_Status.IP_Error)
                    {
                        this.m_IP_Status = IP_Status.IP_Error;
                    }
                }
            }

        } // End of Start_UDP_Receivers

        private void Stop_UDP_Receivers()
        {
            int i;

            if (this.m_RCVR != null)
            {
                for (i = this.m_RCVR.GetLowerBound(0); i <= this.m_RCVR.GetUpperBound(0); i++)
                {
                    this.m_RCVR[i].Stop();

                    if (this.m_RCVR[i].IPStatus == IP_Status.IP_Error)
                    {
                        this.m_IP_Status = IP_Status.IP_Error;
                    }
                }
            }

        } // End of Stop_UDP_Receivers


        private void Start_UDP_Transmitters()
        {
            int i;

            if (this.m_XMTR != null)
            {
                for (i = this.m_XMTR.GetLowerBound(0); i <= this.m_XMTR.GetUpperBound(0); i++)
                {
                    this.m_XMTR[i].Start();

                    if (this.m_XMTR[i].IPStatus == IP_Status.IP_Error)
                    {
                        this.m_IP_Status = IP_Status.IP_Error;
                    }
                }
            }

        } // End of Start_UDP_Transmitters

        private void Stop_UDP_Transmitters()
        {
            int i;

            if (this.m_XMTR != null)
            {
                for (i = this.m_XMTR.GetLowerBound(0); i <= this.m_XMTR.GetUpperBound(0); i++)
                {
                    this.m_XMTR[i].Stop();

                    if (this.m_XMTR[i].IPStatus == IP_Status.IP_Error)
                    {
                        this.m_IP_Status = IP_Status.IP_Error;
                    }
                }
            }

        } // End of Stop_UDP_Transmitters




    } // End of class UDP_XCVR_GROUP




} // End Of Namespace DRADAVAN
