using System;
using System.IO;

namespace DRADAVAN
{
    /// <summary>
    /// Appends text lines to a journal file. Made without a path, it writes to the trace listeners
    /// instead, so it can be made in a static initialiser. Writing never throws.
    /// </summary>
    public class Journal
    {
        private readonly string m_Pathname = "";
        private readonly object m_Lock = new object();

        public Journal()
        {
        }
        //
        public Journal(string thePathname)
        {
            m_Pathname = thePathname;
        }
        //
        public void Write(string theText)
        {
            if (m_Pathname.Length == 0)
            {
                System.Diagnostics.Trace.WriteLine(theText);
                return;
            }
            lock (m_Lock)
            {
                try
                {
                    File.AppendAllText(m_Pathname, theText + "\r\n");
                }
                catch (Exception)
                {
                }
            }
        }
        //
        public void WriteTS(string theText)
        {
            Write(DateTime.Now.ToString("yyyy-MM-dd HH.mm.ss.fff") + " " + theText);
        }
    }
}
