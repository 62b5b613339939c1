/*
 * Holds stateless helpers for the networking code. They pick this host's addresses, turn text into
 * endpoints and broadcast addresses, and render packets, socket state and status codes as text.
 * DisplayDataGram decodes through DataGram's byte layout, and DisplayRawPacket recognizes the same
 * 12-byte header. DisplayN1MM cuts one XML document out of a received buffer. The class holds no
 * fields, so calls do not affect each other.
 */
namespace DRADAVAN
{
    using System;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Timers;    




    public class TCPIP
    {

        /// <summary>
        /// Derives a broadcast address from the classful range of the first octet rather than from
        /// a subnet mask. For a.b.c.d, a below 128 gives a.255.255.255, below 192 gives
        /// a.b.255.255, below 224 gives a.b.c.255, and anything higher comes back unchanged. Null
        /// gives IPAddress.Broadcast.
        /// </summary>
        public static IPAddress GetIPv4_BroadcastAddress( IPAddress theIPAddress)
        {
            
            IPAddress broadcast_ip;
            byte octet1;

                if (theIPAddress == null)
                {
                    broadcast_ip = IPAddress.Broadcast;   // Use the Default.
                }
                else
                {
                    octet1 = theIPAddress.GetAddressBytes()[0];

                    if (octet1 < 128)       // Class A
                    {
                        broadcast_ip = IPAddress.Parse(String.Format("{0}.{1}.{2}.{3}", theIPAddress.GetAddressBytes()[0], 255, 255, 255));

                    }
                    else if (octet1 < 192)   // Class B
                    {
                        broadcast_ip = IPAddress.Parse(String.Format("{0}.{1}.{2}.{3}", theIPAddress.GetAddressBytes()[0], theIPAddress.GetAddressBytes()[1], 255, 255));
                    }
                    else if (octet1 < 224)   // Class C
                    {
                        broadcast_ip = IPAddress.Parse(String.Format("{0}.{1}.{2}.{3}", theIPAddress.GetAddressBytes()[0], theIPAddress.GetAddressBytes()[1], theIPAddress.GetAddressBytes()[2], 255));
                    }
                    else       // Class D, E and Up
                    {
                        broadcast_ip = IPAddress.Parse(String.Format("{0}.{1}.{2}.{3}", theIPAddress.GetAddressBytes()[0], theIPAddress.GetAddressBytes()[1], theIPAddress.GetAddressBytes()[2], theIPAddress.GetAddressBytes()[3]));
                    }


                }

                return broadcast_ip;


        } // End of GetIPv4_BroadcastAddress



        /// <summary>
        /// Resolves this host's own name and keeps the first IPv4 address, then lets any later IPv4
        /// address whose last byte is above 1 replace it. The result is the last such address, or
        /// the first IPv4 address when all end in 0 or 1, or null when there is none. Example: for
        /// addresses ending .1, .5 and .7, the one ending .7 is returned.
        /// </summary>
        public static IPAddress GetPrimaryIPv4_IP_Address()
        {
            string Hostname;
            IPAddress[] IPAddress_List;

            IPAddress IPaddress;
            IPAddress Primary_IPAddress;

            byte[] ipbytes;
            int NumberOfIPs;
            AddressFamily ipfamily;
            string ipstr;
            int i;


            Hostname = Dns.GetHostName();
            IPAddress_List = Dns.GetHostAddresses(Hostname);


            Primary_IPAddress = null;
            NumberOfIPs = IPAddress_List.Length;
            for (i = 0; i < NumberOfIPs; i++)
            {
                IPaddress = (System.Net.IPAddress)IPAddress_List[i];
                ipbytes = IPaddress.GetAddressBytes();
                ipstr = IPaddress.ToString();
                ipfamily = IPaddress.AddressFamily;

                if (ipfamily == AddressFamily.InterNetwork)
                {
                    if (Primary_IPAddress == null)
                    {
                        Primary_IPAddress = IPaddress;
                    }

                    if (ipbytes[3] > 1)
                    {
                        Primary_IPAddress = IPaddress;
                    }
                }
            }

            return Primary_IPAddress;

        } // End of GetPrimaryIPv4_IP_Address

        /// <summary>
        /// Returns the first IPv6 address DNS lists for this host, or null. No filtering by scope
        /// is done.
        /// </summary>
        public static IPAddress GetPrimaryIPv6_IP_Address()
        {
            string Hostname;
            IPAddress[] IPAddress_List;

            IPAddress IPaddress;
            IPAddress Primary_IPAddress;

            byte[] ipbytes;
            int NumberOfIPs;
            AddressFamily ipfamily;
            string ipstr;
            int i;


            Hostname = Dns.GetHostName();
            IPAddress_List = Dns.GetHostAddresses(Hostname);


            Primary_IPAddress = null;
            NumberOfIPs = IPAddress_List.Length;
            for (i = 0; i < NumberOfIPs; i++)
            {
                IPaddress = (System.Net.IPAddress)IPAddress_List[i];
                ipbytes = IPaddress.GetAddressBytes();
                ipstr = IPaddress.ToString();
                ipfamily = IPaddress.AddressFamily;

                if (ipfamily == AddressFamily.InterNetworkV6)
                {
                    if (Primary_IPAddress == null)
                    {
                        Primary_IPAddress = IPaddress;
                    }
                }
            }

            return Primary_IPAddress;

        } // End of GetPrimaryIPv6_IP_Address




        /// <summary>
        /// Accepts "host" or "host:port". Text after the first colon is the port, and a missing,
        /// non-numeric or out-of-range port gives port 23, because the Port setter's range
        /// exception is also caught. A host name is resolved by DNS and its first address is used.
        /// A lookup failure or an empty result returns null, so callers must check.
        /// </summary>
        public static IPEndPoint GetIPEndPoint(string theIPEndpointAddressAndPort)
        {

            IPEndPoint ip_endpoint = new IPEndPoint(0L,0);
 


            IPAddress[] ipAddress;
            IPAddress reply;
            string address;
            string port;
            int index;

            index = theIPEndpointAddressAndPort.IndexOf(':');

            if (index < 0)
            {
                address = theIPEndpointAddressAndPort;
                ip_endpoint.Port = 23;
            }
            else
            {
                address = theIPEndpointAddressAndPort.Substring(0, index);

                try
                {
                   port = theIPEndpointAddressAndPort.Substring(index + 1);
                   ip_endpoint.Port = Convert.ToInt32(port);
                }
                catch
                {
                   ip_endpoint.Port = 23;
                }

                
            }


            if (IPAddress.TryParse(address, out reply))
            {
                ip_endpoint.Address = reply;
            }
            else
            {

                try
                {
                    ipAddress = Dns.GetHostAddresses(address);

                    ip_endpoint.Address = ipAddress[0];
                }
                catch
                {
                    return null;
                }

            }


            return ip_endpoint;


        } // End of GetIPEndPoint


        /// <summary>
        /// Any value without a case of its own shows as ERROR.
        /// </summary>
        public static string Show_IP_Status(IP_Status theIP_Status)
        {

            string ReturnString;

            switch (theIP_Status)
              {

                  case IP_Status.IP_Inactive:
                      ReturnString = "Inactive";
                      break;

                  case IP_Status.IP_UDP_Active:
                      ReturnString = "UDP Active";
                      break;

                  case IP_Status.IP_TCP_Active:
                      ReturnString = "TCP Active";
                      break;

                  case IP_Status.IP_TCP_Connected:
                      ReturnString = "TCP Connected";
                      break;

                  case IP_Status.IP_TCP_UnableToConnect:
                      ReturnString = "TCP Unable to Connect";
                      break;

                  case IP_Status.IP_Error:
                      ReturnString = "IP Error";
                      break;

                 case IP_Status.IP_Unknown:
                      ReturnString = "Unknown";
                      break;

                  default:
                      ReturnString = "ERROR";
                      break;

              } // End of switch

            return ReturnString;

        } // End of Show_IP_Status


        /// <summary>
        /// A zero second byte together with at least 12 bytes is taken as a DataGram header whose
        /// first int is the command. In that case only the text after the header is shown, with
        /// name and message run together. Otherwise the first theBufferLength bytes are decoded
        /// whole, so that length must not exceed the array.
        /// </summary>
        public static string DisplayRawPacket(ref byte[] theBuffer, int theBufferLength)       // ASCII buffer converted to a string.
        {
            String Response;


            if (theBufferLength > 0)
            {
                if (theBuffer[1] == 0 && theBufferLength >= 12)
                {
                    Response = System.Text.Encoding.UTF8.GetString(theBuffer, 12, theBufferLength - 12);
                }
                else
                {
                    Response = System.Text.Encoding.UTF8.GetString(theBuffer, 0, theBufferLength);
                }
            }
            else
            {
                Response = "";
            }

            return Response;
        } // End of DisplayRawPacket


        /// <summary>
        /// Example: 60 splits into high nibble 3 and low nibble 12, giving "3C". The output is
        /// always two uppercase digits.
        /// </summary>
        public static string ConvertToHex(byte theByte)
        {
            int High;
            int Low;
            string HexByte = "";

            High = (theByte & 0xF0) >> 4;
            Low = theByte & 0x0F;

            HexByte += "0123456789ABCDEF".Substring(High, 1);
            HexByte += "0123456789ABCDEF".Substring(Low, 1);

            return HexByte;
        } // End of ConvertToHex


        /// <summary>
        /// Each char is cast to byte, so only its low 8 bits are shown. "AB" gives "4142", and an
        /// empty string gives empty output.
        /// </summary>
        public static string ConvertToHex(string theString)
        {
            string HexString = "";
            char[] TargetByte = new char[10];

            byte AsciiCode;
            int i;

            for (i = 0; i < theString.Length; i++)
            {
                TargetByte = theString.ToCharArray(i, 1);
                AsciiCode = (byte)TargetByte[0];
                HexString += ConvertToHex(AsciiCode);   // Add Hex Value
            }

            return HexString;

        } // End of ConvertToHex


        /// <summary>
        /// Unlike the other helpers, this is an instance method. A null socket yields only "IP
        /// Status ="; otherwise the socket type, protocol and Conn or Disc are appended.
        /// </summary>
        public string ShowSocketStatus(Socket theSocket)
        {
            string ReturnString = "IP Status =";

            if (theSocket != null)
            {
                 ReturnString += " " + theSocket.SocketType.ToString();
                 ReturnString += " " + theSocket.ProtocolType.ToString();

                 if (theSocket.Connected)
                 {
                       ReturnString += " Conn ";
                  }
                  else
                  {
                      ReturnString += " Disc ";
                  }
            }

                return ReturnString;

        } // End of ShowSocketStatus


        /// <summary>
        /// Decodes with the DataGram constructor, so a short or null buffer shows Command=None with
        /// an empty name and message.
        /// </summary>
        public static string DisplayDataGram(ref byte[] theReceiveBuffer)
        {
            DataGram DataIn;
            string ReceivedString;


            DataIn = new DataGram(theReceiveBuffer);

            ReceivedString = string.Format("Command={0}, Name={1}, Message={2}\r\n", DataIn.m_Command, DataIn.m_Name, DataIn.m_Message);

            return ReceivedString;


        } // End of DisplayDataGram


        /// <summary>
        /// Decodes the whole buffer as UTF-8, finds the "&lt;?...?&gt;" declaration, takes the next
        /// tag as the root start tag and searches after it for the closing tag. The result runs
        /// from the buffer start, including any text before the declaration, to the end of that
        /// closing tag. Any step that fails returns an empty string.
        /// </summary>
        public static string DisplayN1MM(ref byte[] theBuffer)
        {

             string DataString = "";


              string DataIn = System.Text.Encoding.UTF8.GetString(theBuffer, 0, theBuffer.Length);

              //       Locate the xml header, then the root element and its closing
              //       tag, and return the entire xml data block; otherwise return
              //       an empty data string.


              int FirstCharacter = 0;

              string TargetString = "<?";
              FirstCharacter = DataIn.IndexOf(TargetString, FirstCharacter);

              if (FirstCharacter < 0)
              {
                  return DataString;
              }

              FirstCharacter = FirstCharacter + TargetString.Length;


              TargetString = "?>";
              FirstCharacter = DataIn.IndexOf(TargetString, FirstCharacter);


              if (FirstCharacter < 0)
              {
                  return DataString;
              }

              FirstCharacter = FirstCharacter + TargetString.Length;


              TargetString = "<";
              FirstCharacter = DataIn.IndexOf(TargetString, FirstCharacter);

              if (FirstCharacter < 0)
              {
                  return DataString;
              }

              int FirstCharacter2 = FirstCharacter;

              FirstCharacter = FirstCharacter + TargetString.Length;


              TargetString = ">";
              FirstCharacter = DataIn.IndexOf(TargetString, FirstCharacter);

              if (FirstCharacter < 0)
              {
                  return DataString;
              }

              FirstCharacter = FirstCharacter + TargetString.Length;


              string HeaderString = DataIn.Substring(FirstCharacter2,FirstCharacter-FirstCharacter2);
              // The closing tag is formed by inserting "/" after "<" in the whole start tag, so
              // "<root>" becomes "</root>". A start tag that carries attributes yields text that
              // is not found, and the result is then empty.
              string TrailerString = HeaderString.Substring(0,1) + "/" + HeaderString.Substring(1);


              TargetString = TrailerString;
              FirstCharacter = DataIn.IndexOf(TargetString, FirstCharacter);

              if (FirstCharacter < 0)
              {
                  return DataString;
              }

              FirstCharacter = FirstCharacter + TargetString.Length;


              DataString = DataIn.Substring(0,FirstCharacter);

              return DataString;


        } // End of DisplayN1MM


    } // End of TCPIP


} // End of namespace DRADAVAN
