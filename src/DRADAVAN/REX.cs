using System.Text;
using System.Text.RegularExpressions;

namespace DRADAVAN
{
    /// <summary>
    /// String edits by index and regex helpers used by IniConfigFile.
    /// </summary>
    public static class REX
    {
        public static string StringInsert(string theBuffer, string theText, int theIndex)
        {
            return theBuffer.Insert(theIndex, theText);
        }
        //
        public static string StringRemove(string theBuffer, int theIndex, int theLength)
        {
            return theBuffer.Remove(theIndex, theLength);
        }
        //
        public static string StringReplace(string theBuffer, string theNewText, int theIndex, int theLength)
        {
            return theBuffer.Remove(theIndex, theLength).Insert(theIndex, theNewText);
        }
        //
        public static string InsertEscapeSequence(string theText, string theCharactersToEscape)
        {
            // Escapes only the characters given, so the result can also be written back as text.
            StringBuilder myResult = new StringBuilder();
            foreach (char c in theText)
            {
                if (theCharactersToEscape.IndexOf(c) >= 0)
                    myResult.Append('\\');
                myResult.Append(c);
            }
            return myResult.ToString();
        }
        //
        public static string[] GetGroups(ref Match theMatch)
        {
            // Element 0 is the whole match.
            string[] myGroups = new string[theMatch.Groups.Count];
            for (int i = 0; i < myGroups.Length; i++)
                myGroups[i] = theMatch.Groups[i].Value;
            return myGroups;
        }
    }
}
