/*
 * Holds application-wide state in static fields: the working directory, the INI configuration
 * object, the help file object and a journal. Constructing a Globals instance fills these statics
 * from the executable's folder and a parent-directory level, so ConfigFile and HelpFile stay null
 * until a constructor runs or a setter is called. CreateConfigFile and CreateHelpFile instead
 * start from the current directory and repoint the working directory there. FindFile searches a
 * directory, its subtrees and its ancestors recursively, and LocalDateTimeStamp formats the
 * current local time.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace DRADAVAN
{
    public class Globals
    {
        public const string C_DefaultFilename = "Config.ini";
        public static int m_ParentDirectoryLevel = 0;  // How many directories from the location of the executable.

        // Known globals. (Make sure that they are set before use.)
        //
        public static DateTime m_StartTime;
        public static DateTime m_StopTime;
        private static string m_WorkingDirectory;
        //
        // Objects that may go away.
        //
        private static IniConfigFile m_ConfigFile;
        private static HTML_HelpFile m_HelpFile;
        /// <summary>
        /// Unlike the config and help objects, the journal comes from its field initializer, so
        /// Journal is non-null without running the constructor.
        /// </summary>
        private static Journal m_Journal = new Journal();

        //
        // Constructor
        //
        public Globals(int theParentDirectoryLevel = -1)
        {

            // This must come first because the working directory below is derived from the level;
            // a negative argument, such as the default -1, becomes 0.
            SetWorkingDirectoryLevel(theParentDirectoryLevel);

            string theFilename;
            string HtmlFile;
            string MhtFile;
            string HelpFile;
            string strLocalDir = Application.ExecutablePath;
            // ExecutablePath names the program file itself, so its folder is taken before the
            // level is applied.
            string d1 = Path.GetDirectoryName(strLocalDir); // May have punctuation.
            //
            m_WorkingDirectory = APP.GetParentDirectory(d1, m_ParentDirectoryLevel);
            //

            //
            // IniConfig
            //
            theFilename = m_WorkingDirectory + "\\" + Application.ProductName + ".ini";
            // For a product named Demo this is the working directory plus \Demo.ini.
            m_ConfigFile = new IniConfigFile(theFilename);
            //
            // Help
            //
            MhtFile = m_WorkingDirectory + "\\" + Application.ProductName + ".mht";
            HtmlFile = m_WorkingDirectory + "\\" + Application.ProductName + ".htm";
            //
            if (File.Exists(MhtFile))
                HelpFile = MhtFile;
            else
                HelpFile = HtmlFile;
            // A .mht file wins when both exist; otherwise the .htm path is used even if absent,
            // and the HTML_HelpFile constructor writes a default page there.
            m_HelpFile = new HTML_HelpFile(HelpFile);
            //
        }  // End of Globals constructor.
        //
        public static int ParentDirectoryLevel
        {
            // Setting this directly skips the clamp in SetWorkingDirectoryLevel, so a negative
            // level can be stored.
            set { m_ParentDirectoryLevel = value; }
            get { return m_ParentDirectoryLevel; }
        }
        //
        public static void SetWorkingDirectoryLevel(int theParentDirectoryLevel = -1)
        {

            if (theParentDirectoryLevel >= 0)
                m_ParentDirectoryLevel = theParentDirectoryLevel;
            else
                m_ParentDirectoryLevel = 0;
        }
        //
        public static IniConfigFile ConfigFile
        {
            set { m_ConfigFile = value; }
            get { return m_ConfigFile; }
        }
        /// <summary>
        /// Instance view of the same static config object as ConfigFile, so setting either changes
        /// both.
        /// </summary>
        public IniConfigFile ConfigFileObject
        {
            set { m_ConfigFile = value; }
            get { return m_ConfigFile; }
        }
        //
        public static HTML_HelpFile HelpFile
        {
            set { m_HelpFile = value; }
            get { return m_HelpFile; }
        }
        //
        public static Journal Journal
        {
            set { m_Journal = value; }
            get { return m_Journal; }
        }
        //
        public static string ConfigFileDirectory
        {
            // Backed by m_WorkingDirectory, so CreateConfigFile and CreateHelpFile replace the
            // directory the constructor derived.
            set { m_WorkingDirectory = value; }
            get { return m_WorkingDirectory; }
        }
        //
        public static string GetParentDirectory(string theStartingDirectory, int theLevel = 1)
        {
            // Returns top = 0; up one = 1...; down all = -1.

            if (theLevel < 0)
                return theStartingDirectory;
            // Level 0 also returns the input unchanged, because the loop below does not run.
            string theParentDirectory;
            int i;
            string strTemp = theStartingDirectory;
            for (i = 0; i < theLevel; i++)
            {
                // Each pass cuts at the last backslash: C:\a\b\c with level 2 gives C:\a. Text
                // without a backslash becomes empty and stays empty.
                int lastSlash = strTemp.LastIndexOf("\\");
                if (lastSlash < 0)
                    strTemp = "";
                else
                    strTemp = strTemp.Substring(0, lastSlash);
            };
            theParentDirectory = strTemp;
            return theParentDirectory;
        }
        //
        public static void CreateHelpFile()
        {
            string filename;

            // This [Config] text is written only when Help.htm is absent, so an existing file
            // keeps its content.
            string fileContents = "[Config]\r\n";
            //
            // Create the help file in the executable directory.
            string strExeDirectory = APP.GetParentDirectory(Directory.GetCurrentDirectory(), m_ParentDirectoryLevel) + "\\";
            // The base is the current directory, not the executable folder the constructor uses.
            filename = strExeDirectory + "Help.htm";
            if (!File.Exists(filename))
            {
                File.AppendAllText(filename, fileContents);
            }
            // The stored directory keeps its trailing backslash here, unlike the one the
            // constructor builds.
            ConfigFileDirectory = strExeDirectory;
        }  // End of CreateHelpFile method
        //
        public static void CreateConfigFile()
        {
            string filename;

            string fileContents = "[Config]\r\n";
            //
            // Create the config file in the executable directory.
            string strExeDirectory = APP.GetParentDirectory(Directory.GetCurrentDirectory(), m_ParentDirectoryLevel) + "\\";
            filename = strExeDirectory + C_DefaultFilename;
            if (!File.Exists(filename))
            {
                File.AppendAllText(filename, fileContents);
            }
            ConfigFileDirectory = strExeDirectory;
        }  // End of CreateConfigFile method
        //
        public static string FindFile(string theFilename, string theDirectory = "", string theDownDirectoryLimit = "", string theUpDirectoryLimit = "", int theStopLimit = 11)
        {
            string theFoundFile = "";
            // By default:
            // theDownDirectoryLimit is "".
            // theDirectory is the current directory.
            // theUpDirectoryLimit is the current directory.
            //
            string theCurrentDirectory = "";
            // Each nested call passes one less, and a call at 0 or below finds nothing, so the
            // default 11 allows ten directory levels of recursion, counting moves up and down
            // together.
            if (theStopLimit <= 0)
                return "";
            //
            if (theDirectory.Length <= 0)
            {
                // With no directory given, the search restarts at the current directory with both
                // limits set to it.
                theCurrentDirectory = Directory.GetCurrentDirectory();
                theFoundFile = FindFile(theFilename, theCurrentDirectory, // down starting point.
                                                     theCurrentDirectory, // down limit.
                                                     theCurrentDirectory, // up limit.
                                                     theStopLimit - 1);
            }
            else // Directory specified.
            {
                //
                // Check in specified directory.
                //
                theFoundFile = theDirectory + "\\" + theFilename;
                if (!File.Exists(theFoundFile))
                    theFoundFile = "";
                //
                // Scan down the tree.
                // (Do not repeat the down limit directory)
                //
                if (theFoundFile.Length <= 0)
                {
                    string[] subDirectories;
                    try
                    {
                        // Any exception while listing is treated as an empty list, so the down
                        // scan is skipped.
                        subDirectories = Directory.GetDirectories(theDirectory);
                    }
                    catch
                    {
                        // The directory has been deleted.
                        subDirectories = new string[0];
                    };
                    //
                    int numDirectories = subDirectories.GetLength(0);
                    //
                    foreach (string theDir in subDirectories)
                    {
                        // The down limit is the folder the search just climbed from, so it is not
                        // searched twice. Subcalls get this directory as their up limit, which
                        // stops them climbing back, and the first hit ends the loop.
                        if (theDir != theDownDirectoryLimit)
                            theFoundFile = FindFile(theFilename,
                                                    theDir, // down starting point.
                                                    theDownDirectoryLimit, // down limit.
                                                    theDirectory, // up limit.
                                                    theStopLimit - 1);
                        if (theFoundFile.Length > 0)
                        {
                            break;
                        }
                    }
                }
                //
                // Scan up the tree.
                //
                if (theFoundFile.Length <= 0)
                {
                    try
                    {
                        //
                        string theParentDirectory = Directory.GetParent(theDirectory).FullName;
                        // In the default search the up limit is the start directory, which no
                        // ancestor equals, so the climb continues until the stop limit runs out.
                        // At a root GetParent returns null, and the resulting exception is caught
                        // as not found.
                        if (theParentDirectory != theUpDirectoryLimit)
                            theFoundFile = FindFile(theFilename,
                                                    theParentDirectory,
                                                    theDirectory, // down limit.
                                                    theUpDirectoryLimit, // up limit.
                                                    theStopLimit - 1);
                        else
                            theFoundFile = "";
                    }
                    catch
                    {
                        // The parent directory has been deleted.
                        theFoundFile = "";
                    };
                }
                //
            }
            return theFoundFile;
        }  // FindFile
        //
        public string LocalDateTimeStamp()
        {
            // Gives YYYY-MM-DD hh.mm.ss.fff with zero padding and a 24-hour clock; 9:05:03 plus 7
            // ms gives the time part 09.05.03.007.
            DateTime now = DateTime.Now;
            StringBuilder dt = new StringBuilder();
            dt.Append(now.Year.ToString("0000"));
            dt.Append("-");
            dt.Append(now.Month.ToString("00"));
            dt.Append("-");
            dt.Append(now.Day.ToString("00"));
            dt.Append(" ");
            dt.Append(now.Hour.ToString("00"));
            dt.Append(".");
            dt.Append(now.Minute.ToString("00"));
            dt.Append(".");
            dt.Append(now.Second.ToString("00"));
            dt.Append(".");
            dt.Append(now.Millisecond.ToString("000"));
            return (dt.ToString());
        }        //
        //
    } // end of Globals
    //
} // end of namespace.
//
//
