/*
 * Static text and number conversions: CRLF line endings, mapping between strings and byte arrays
 * at one byte per char, hex and binary renderings, lenient parsers, word capitalization, yes/no
 * booleans and truncation. The parsers return a default value or the text "Error" instead of
 * throwing. The methods hold no state and can be called in any order. Each array or string
 * overload loops over its elements and hands each one to the single-byte overload of the same
 * name.
 */
using System;
using System.Text.RegularExpressions;

namespace DRADAVAN
{
    public class Conv
    {
        /// <summary>
        /// Walks the string by jumping to the next CR or LF after prev_pos and copying the text
        /// before it, emitting "\r\n" for every LF. A CR is never copied, so a CRLF comes out as
        /// one CRLF (its LF emits the pair) and a lone CR is dropped. So "a\r\nb" and "a\nb" both
        /// give "a\r\nb", "a\rb" gives "ab", and an empty string returns empty.
        /// </summary>
        public static string LF_to_CRLF(string theString)
        {
            string converted_string;
            int CR_pos;
            int LF_pos;
            int prev_pos;
            int len;
            len = theString.Length;
            converted_string = "";
            prev_pos = 0;
            while (true)
            {
                CR_pos = theString.IndexOf('\r', prev_pos);     // was it a CRLF?
                LF_pos = theString.IndexOf('\n', prev_pos);     // was it a LF?
                if (CR_pos < 0)
                {
                    if (LF_pos < 0)
                    {
                        converted_string += theString.Substring(prev_pos);  // neither CR nor LF found - append remainder of text
                        break;
                    }
                    converted_string += theString.Substring(prev_pos, (LF_pos - prev_pos)) + "\r\n";  // LF without CRLF
                    prev_pos = LF_pos + 1;
                }
                else if (LF_pos < 0)
                {
                    converted_string += theString.Substring(prev_pos, (CR_pos - prev_pos)); // CR without CRLF
                    prev_pos = CR_pos + 1;
                }
                else if (LF_pos < CR_pos)
                {
                    converted_string += theString.Substring(prev_pos, (LF_pos - prev_pos)) + "\r\n";  // LF without CRLF
                    prev_pos = LF_pos + 1;
                }
                else
                {
                    converted_string += theString.Substring(prev_pos, (CR_pos - prev_pos)); // CRLF
                    prev_pos = CR_pos + 1;
                }
                if (prev_pos >= len)
                {
                    break;
                }
            }
            return converted_string;
        }
        
        /// <summary>
        /// Maps each char to one byte of the same code, so the result is as long as the string. A
        /// char above 255 makes Convert.ToByte throw OverflowException; ConvertToString(byte[])
        /// reverses the mapping for codes 0 to 255.
        /// </summary>
        public static byte[] ConvertToBytes(string theString)
        {
            int l = theString.Length;
            byte[] theBytes = new byte[l];
            char theCharacter;
            for (int i = 0; i < l; i++)
            {
                theCharacter = Convert.ToChar(theString.Substring(i, 1));
                theBytes[i] = Convert.ToByte(theCharacter);
            }
            return theBytes;
        }

        public static string ConvertToString(byte[] theBytes)
        {
            string theString = "";
            int l = theBytes.Length;
            for (int i = 0; i < l; i++)
                theString += ConvertToString(theBytes[i]);
            return theString;
        }

        public static string ConvertToString(byte theByte)
        {
            char theCharacter = Convert.ToChar(theByte);
            string theString = Convert.ToString(theCharacter);
            return theString;
        }

        /// <summary>
        /// Writes two uppercase hex digits per char with no separator, so "AB" gives "4142". In the
        /// default unchecked context the (byte) cast keeps only the low eight bits of each char.
        /// </summary>
        public static string ConvertToHex(string theString)
        {
            string theHex = "";
            char[] theCharacter = new char[10];
            byte theByte;
            for (int i = 0; i < theString.Length; i++)
            {
                theCharacter = theString.ToCharArray(i, 1);
                theByte = (byte)theCharacter[0];
                theHex += ConvertToHex(theByte);
            }
            return theHex;
        }

        /// <summary>
        /// Splits the byte into its high and low nibbles and looks each one up in the digit string.
        /// For 0xA7, left is 10 and right is 7, giving "A7"; the result is always two characters.
        /// </summary>
        public static string ConvertToHex(byte theByte)
        {
            string theHex = "";
            int left, right;
            left = (theByte & 0xF0) >> 4;
            right = theByte & 0xF;
            theHex += "0123456789ABCDEF".Substring(left, 1);
            theHex += "0123456789ABCDEF".Substring(right, 1);
            return theHex;
        }

        /// <summary>
        /// Joins the 8-digit groups with single spaces and no leading or trailing space: {5, 255}
        /// gives "00000101 11111111".
        /// </summary>
        public static string ConvertToBinary(byte[] theBytes)
        {
            string theBinary = "";
            for (int index = 0; index < theBytes.Length; index++)
            {
                if (theBinary.Length > 0) theBinary += " ";  // provide the space delimiter
                theBinary += ConvertToBinary(theBytes[index]);
            }
            return theBinary;
        }
        
        /// <summary>
        /// Tests bits from most to least significant by shifting a one-bit mask right eight times;
        /// index only counts the passes. For example, 5 gives "00000101".
        /// </summary>
        public static string ConvertToBinary(byte theByte)
        {
            string theBinary = "";
            byte theMask = 0x80;
            for (int index = 7; index >= 0; index--)
            {
                if ((theMask & theByte) != 0) theBinary += "1"; else theBinary += "0";
                theMask >>= 1;
            }
            return theBinary;
        }
        
        /// <summary>
        /// Space-separated two-digit groups, e.g. {0x0F, 0xA0} gives "0F A0"; an empty array gives
        /// "".
        /// </summary>
        public static string ConvertToHex(byte[] theBytes)
        {
            string theHex = "";
            for (int index = theBytes.GetLowerBound(0); index <= theBytes.GetUpperBound(0); index++)
            {
                if (theHex.Length > 0) theHex += " ";
                theHex += ConvertToHex(theBytes[index]);
            }
            return theHex;
        }

        /// <summary>
        /// Parses base 16 into a long and prints it in decimal, so "FF" gives "255" and sixteen F
        /// digits give "-1". A parse failure yields the literal "Error", which callers must check
        /// for before converting the result further.
        /// </summary>
        public static string HexToDecimal(string theHex)
        {
            string theDecimal;
            try
            {
                long dec = Convert.ToInt64(theHex, 16);
                theDecimal = String.Format("{0:d}", dec);
            }
            catch
            {
                theDecimal = "Error";
            }
            return theDecimal;
        }

        /// <summary>
        /// Prints "0x" plus at least eight uppercase hex digits, so "255" gives "0x000000FF". A
        /// negative value prints its 16-digit two's complement, e.g. "-1" gives
        /// "0xFFFFFFFFFFFFFFFF", and unparsable input yields "Error".
        /// </summary>
        public static string DecimalToHex(string theDec)
        {
            string theHex;
            try
            {
                long hex = Convert.ToInt64(theDec);
                theHex = String.Format("0x{0:X8}", hex);
            }
            catch
            {
                theHex = "Error";
            }
            return theHex;
        }

        /// <summary>
        /// A bad format or an out-of-range value returns theDefault instead of throwing, and the
        /// Int16, Int64 and double versions below follow the same pattern. A null string never
        /// reaches the catch, because Convert turns null into 0.
        /// </summary>
        public static Int32 StringToInt32(string theNumericString, Int32 theDefault = 0)
        {
            Int32 theNumber;
            try
            {
                theNumber = Convert.ToInt32(theNumericString);
            }
            catch
            {
                theNumber = theDefault;
            }
            return theNumber;
        }

        /// <summary>
        /// Values outside -32768..32767, such as "40000", overflow and return theDefault.
        /// </summary>
        public static Int16 StringToInt16(string theNumericString, Int16 theDefault = 0)
        {
            Int16 theNumber;
            try
            {
                theNumber = Convert.ToInt16(theNumericString);
            }
            catch
            {
                theNumber = theDefault;
            }
            return theNumber;
        }

        public static Int64 StringToInt64(string theNumericString, Int64 theDefault = 0)
        {
            Int64 theNumber;
            try
            {
                theNumber = Convert.ToInt64(theNumericString);
            }
            catch
            {
                theNumber = theDefault;
            }
            return theNumber;
        }

        public static double StringToDouble(string theNumericString, double theDefault = 0.0)
        {
            double theNumber;
            try
            {
                theNumber = Convert.ToDouble(theNumericString);
            }
            catch
            {
                theNumber = theDefault;
            }
            return theNumber;
        }

        /// <summary>
        /// Uppercases the first character of each \w+ run and lowercases the rest, leaving other
        /// characters alone: "hELLO wORLD_x" gives "Hello World_x". Each rewritten word keeps its
        /// length, so the match positions taken from the input stay valid while the result is
        /// rebuilt.
        /// </summary>
        public static string CamelCase(string theString)
        {
            string theCamelCase = theString;
            MatchCollection theMatches = Regex.Matches(theString, @"\w+");
            for (int index = 0; index < theMatches.Count; index++)
            {
                Match theMatch = theMatches[index];
                string theWord = theMatch.Value;
                string theHead = theWord.Substring(0, 1).ToUpper();
                string theTail = theWord.Substring(1).ToLower();
                theWord = theHead + theTail;

                int position = theMatch.Index;
                int length = theMatch.Length;

                if (position > 0)
                {
                    theCamelCase = theCamelCase.Substring(0, position) + theWord + theCamelCase.Substring(position + length);
                }
                else
                {
                    theCamelCase = theWord + theCamelCase.Substring(position + length);
                }
            }
            return theCamelCase;
        }

        public static string ConvertToString(bool theBoolean, string theTrueValue = "YES", string theFalseValue = "NO")
        {
            string theString = "";
            if (theBoolean) theString = theTrueValue; else theString = theFalseValue;
            return theString;
        }

        /// <summary>
        /// Matching is exact and case-sensitive against the entries split on commas, semicolons or
        /// spaces, so "yes" matches nothing and returns theDefaultValue. The false list is checked
        /// after the true list, so a value found in both ends as false.
        /// </summary>
        public static bool ConvertToBoolean(string theString, bool theDefaultValue = false, string theTrueValues = "YES,TRUE,1", string theFalseValues = "NO,FALSE,0")
        {
            bool theBoolean = theDefaultValue;

            char[] splitArray = new char[] { ',', ';', ' ' };
            string[] trueValues = theTrueValues.Split(splitArray);
            string[] falseValues = theFalseValues.Split(splitArray);


            for (int index = trueValues.GetLowerBound(0); index <= trueValues.GetUpperBound(0); index++)
                if (theString == trueValues[index]) theBoolean = true;

            for (int index = falseValues.GetLowerBound(0); index <= falseValues.GetUpperBound(0); index++)
                if (theString == falseValues[index]) theBoolean = false;

            return theBoolean;
        }

        /// <summary>
        /// Null stays null, and a length of zero or less means no limit. Otherwise at most
        /// theLength characters are kept: ("abcdef", 3) gives "abc".
        /// </summary>
        public static string Truncate(string theString, int theLength)
        {
            string theReturnString;
            if (theString == null)
                theReturnString = null;
            else if (theLength <= 0)
                theReturnString = theString;
            else if (theString.Length <= theLength)
                theReturnString = theString;
            else
                theReturnString = theString.Substring(0, theLength);

            return theReturnString;
        }

    }
}
