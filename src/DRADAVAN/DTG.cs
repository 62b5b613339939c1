using System;

namespace DRADAVAN
{
    /// <summary>
    /// Date-time groups for file names.
    /// </summary>
    public static class DTG
    {
        public static string Create_Filename_DTG_Suffix(string theSeparator, bool theUTC)
        {
            // e.g. ("T", false) gives local time as 20250131T142501.
            DateTime d = theUTC ? DateTime.UtcNow : DateTime.Now;
            return d.ToString("yyyyMMdd") + theSeparator + d.ToString("HHmmss") + (theUTC ? "Z" : "");
        }
    }
}
