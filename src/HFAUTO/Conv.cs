using System;
namespace HFAUTO
{
	/// <summary>
	/// Summary description for Convert.
	/// </summary>
	internal class Conv
	{
		#region Convert String-to-String
		/// <summary>
		/// LF_to_CRLF acts on the notion that lines extracted by read-only-line should be terminated 
		/// by CR-LF. It scans the input string for sequences:
		///		1. CR-LF (should be only instance)
        ///		2. LF-CR (H7 odd-ball but possible. should be exceedingly rare)
		///		3. LF     (all other embedded in input  have this)
		///		4. CR     (possible?) 
		///	This function converts them into CR-LF      
		/// </summary>
		/// <param name="theString">Input String</param>
		public static string LF_to_CRLF(string theString)
		{
			string opStr;

			int pLF, pCR, ptr;
			// The loop below stops once ptr reaches lenStr, so an empty input returns an empty
			// string without scanning.
			int lenStr = theString.Length;

			opStr = "";
			ptr = 0;
			while (true)
			{
				// Both searches restart from ptr on every pass, so each pass consumes exactly one
				// CR or LF and copies the text before it.
				pCR = theString.IndexOf('\r', ptr);
				pLF = theString.IndexOf('\n', ptr);

				// WHERE ARE THE LF's ?
				if (pCR < 0)
				{
					// NO MORE CR's - BUT ARE THERE ANY MORE LF's ?
					if (pLF < 0)
					{
						// NO
						opStr += theString.Substring(ptr);
						// Only exit for text with no terminator left: the remaining tail is copied
						// as is, with nothing appended.
						break;
					}
				
					// COPY THROUGH THE LF
					// ADD THE CR-LF INTO THE OUTPUT
					opStr += theString.Substring(ptr, (pLF - ptr));
					// A lone LF becomes CR-LF; for example "A\nB" gives "A\r\nB".
					opStr += "\r\n";

					// MOVE POINTER PAST THE LF TO NEXT CHARACTER
					ptr = pLF + 1;
				}
				else
				{
					// SO THERE IS AT LEAST ONE CR
					// ARE THERE ANY MORE LF's ?
					if (pLF < 0)
					{
						// NO MORE LF's BUT WE HAVE A CR
						// SO COPY UP TO IT
						opStr += theString.Substring(ptr, (pCR - ptr) );
						// A CR with no LF after it is dropped, not converted, so "A\rB" gives
						// "AB".
						ptr = pCR + 1;
					}
					else
					{
						// When the LF comes first, the following CR is later dropped by the CR
						// branch, so "A\n\rB" gives "A\r\nB".
						if (pLF < pCR)
						{
							// LF-CR activity
							// COPY THROUGH THE LF
							// ADD THE CR-LF INTO THE OUTPUT
							opStr += theString.Substring(ptr, (pLF - ptr));
							opStr += "\r\n";

							// MOVE POINTER PAST THE LF TO NEXT CHARACTER
							ptr = pLF + 1;
						}
						else
						{
							// COPY UP TO THE CR
							opStr += theString.Substring(ptr, (pCR - ptr));

							// MOVE POINTER PAST THE CR TO NEXT CHARACTER
							ptr = pCR + 1;
						}
					}
				}

				// A string ending in a terminator leaves through this test, so nothing extra is
				// added after the final CR-LF.
				if (ptr>=lenStr) break;
			}	        
            return opStr;
		}
        #endregion


		#region Converter - String-to-Bytes-to-String-to-Hex
        /// -----------------------------------------------------------------
        /// <summary>
        /// Convert a string into bytes - character-by-character
        /// </summary>
        /// -----------------------------------------------------------------
        public static byte[] ConvertToBytes(string theString)
        {
            int theLength = theString.Length;
            // One byte per char; Convert.ToByte throws OverflowException for any char above 255.
            byte[] theBytes = new byte[theLength];           
            int whichByte;
            char theChar;
            for (whichByte = 0; whichByte < theLength; whichByte++)
            {
                theChar = Convert.ToChar( theString.Substring(whichByte, 1));
                theBytes[whichByte] = Convert.ToByte(theChar);
            }
            return (theBytes);
        }

        /// -----------------------------------------------------------------
        /// <summary>
        /// Convert bytes into a string - byte-by-byte
        /// </summary>
        /// -----------------------------------------------------------------
        public static string ConvertToString(byte[] theBytes)
        {
            string theString = "";
            int theLength = theBytes.Length;
            for (int whichByte = 0; whichByte < theLength; whichByte++)
                theString += Conv.ConvertToString( theBytes[whichByte]); 
            return (theString);
        }

        /// -----------------------------------------------------------------
        /// <summary>
        /// Convert a byte into a string - character-by-character
        /// </summary>
        /// -----------------------------------------------------------------
        public static string ConvertToString(byte theByte)
        {
            // GET THE Byte
            char theChar    = Convert.ToChar(theByte);
            string theString = Convert.ToString( theChar);
            return (theString);
        }

        /// -----------------------------------------------------------------
        /// <summary>
        /// Convert a string into another string containing hex descriptions of each character
        /// </summary>
        /// -----------------------------------------------------------------
        public static string ConvertToHex(string theString)
        {
            string theResult = "";
            char theChar;
            int theLength = theString.Length;
            byte theByte;
            for (int whichByte = 0; whichByte < theLength; whichByte++)
            {
                theChar   = Convert.ToChar( theString.Substring(whichByte, 1));
                theByte = Convert.ToByte(theChar);
                theResult += ConvertToHex(theByte);
            }
            return (theResult);
        }

        /// -----------------------------------------------------------------
        /// <summary>
        /// Converts an array of bytes into a string that has a text description of each byte
        /// </summary>
        /// -----------------------------------------------------------------
        public static string ConvertToHex(byte[] theBytes)
        {
            string theResult = "";
            int theLength  = theBytes.Length;
            for (int whichByte = 0; whichByte < theLength; whichByte++)
            {
                theResult += ConvertToHex(theBytes[whichByte]);
            }
            return(theResult);
        }

        /// -----------------------------------------------------------------
        /// <summary>
        /// Converts a single byte to a string description
        /// </summary>
        /// -----------------------------------------------------------------
        public static string ConvertToHex(byte theByte)
        {
            int        ns, n1;
            string     theResult = "";
            // High nibble first, so 0x3A gives "3A"; output is always two uppercase digits.
            ns        = ((theByte & 0xF0) >> 4);
            n1        = (theByte & 0x0F);
            theResult += "0123456789ABCDEF".Substring(ns, 1);
            theResult += "0123456789ABCDEF".Substring(n1, 1);
            return (theResult);
        }


        public static string HexToDecimal(string theHex)
        {
            string theDecimalString;
            try
            {
                // Parses base 16 into Int64; bad digits or overflow return "Error" instead of
                // throwing.
                Int64 theDec = Convert.ToInt64(theHex, 16);
                theDecimalString = string.Format("{0:d}", theDec);
            }
            catch
            {
                theDecimalString = "Error";
            }
            return (theDecimalString);
        }

        public static string DecimalToHex(string theDec)
        {
            string theHexString;
            try
            {
                Int64 theHex = Convert.ToInt64(theDec);
                // X8 pads to at least eight digits, so 255 gives "0x000000FF"; negatives appear as
                // their 64-bit two's-complement form.
                theHexString = string.Format("0x{0:X8}", theHex);
            }
            catch
            {
                theHexString = "Error";
            }
            return (theHexString);
        }
        #endregion

        #region Numerical Conversions

        public static int ConvertToInt32(string theDec, int theDefault=0)
        {
            int theResult = 0;
            try
            {
                // Null converts to 0, not theDefault; only text that cannot be parsed or overflows
                // falls back to theDefault.
                theResult = Convert.ToInt32(theDec);
            }
            catch
            {
                theResult = theDefault;
            }
            return (theResult);
        }

        /// <summary>
        /// This overload returns a double and is chosen only when theDefault is passed as a double.
        /// </summary>
        public static double ConvertToInt32(string theDec, double theDefault=0.0)
        {
            double theResult = 0.0;
            try
            {
                theResult = Convert.ToDouble(theDec);
            }
            catch
            {
                theResult = theDefault;
            }
            return (theResult);
        }

        #endregion
	}
}
