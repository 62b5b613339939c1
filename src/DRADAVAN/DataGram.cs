/*
 * Packs a chat command, a sender name and a message into one byte array and reads it back.
 * ToBuffer writes three 4-byte integers, which are the command and the UTF-8 byte counts of name
 * and message, followed by the name bytes and then the message bytes. The byte-array constructor
 * reads that same layout, so the two must change together.
 */
namespace DRADAVAN
{

    using System;
    using System.Collections.Generic;
    using System.Text;


    /// <summary>
    /// Class used with chat datagrams
    /// </summary>
    public class DataGram
    {
        public DataGramCommand m_Command;
        public string m_Name;
        public string m_Message;


        public DataGram()
        {
            m_Command = DataGramCommand.None;
            m_Name    = null;
            m_Message = null;
        }


        /// <summary>
        /// A null buffer, or one shorter than the 12-byte header, leaves the command at None and
        /// both strings null. Example: name "AB" and message "Hi" arrive as 16 bytes, with the name
        /// at offset 12 and the message at offset 14.
        /// </summary>
        public DataGram(byte[] theBuffer)
        {
            m_Command = DataGramCommand.None;
            m_Name    = null;
            m_Message = null;

            if (theBuffer == null || theBuffer.Length < 12)
            {
                return;
            }

            m_Command = (DataGramCommand)BitConverter.ToInt32(theBuffer, 0);


            int NameSize    = BitConverter.ToInt32(theBuffer, 4);
            int MessageSize = BitConverter.ToInt32(theBuffer, 8);

            int Available   = theBuffer.Length - 12;
            // A negative or oversized name count clears NameFits, and that also blocks the
            // message, because the message's offset depends on the name length.
            bool NameFits   = NameSize >= 0 && NameSize <= Available;


            if (NameSize > 0 && NameFits)
            {
                this.m_Name = ASCIIEncoding.UTF8.GetString(theBuffer, 12, NameSize);
            }
            else
            {
                this.m_Name = null;
            }


            if (MessageSize > 0 && NameFits && MessageSize <= Available - NameSize)
            {
                this.m_Message = ASCIIEncoding.UTF8.GetString(theBuffer, 12 + NameSize, MessageSize);
            }
            else
            {
                this.m_Message = null;
            }


        } // End of DataGram

        public byte[] ToBuffer()
        {
            List<byte> buffer = new List<byte>();
            // BitConverter writes in the machine's byte order, so both ends must share it.
            buffer.AddRange(BitConverter.GetBytes((int)m_Command));


            // The counts are UTF-8 byte counts, not character counts. A null or empty string is
            // written as count 0 with no bytes, and it is read back as null.
            if (m_Name != null)
            {
                buffer.AddRange(BitConverter.GetBytes(Encoding.UTF8.GetByteCount(m_Name)));
            }
            else
            {
                buffer.AddRange(BitConverter.GetBytes((int)0));
            }


            if (m_Message != null)
            {
                buffer.AddRange(BitConverter.GetBytes(Encoding.UTF8.GetByteCount(m_Message)));
            }
            else
            {
                buffer.AddRange(BitConverter.GetBytes((int)0));
            }

            if (m_Name != null)
            {
                buffer.AddRange(Encoding.UTF8.GetBytes(m_Name));
            }

            if (m_Message != null)
            {
                buffer.AddRange(Encoding.UTF8.GetBytes(m_Message));
            }

            return buffer.ToArray(); ;
        } // End of ToBuffer

    } // End of DataGram

} // End of namespace DRADAVAN
