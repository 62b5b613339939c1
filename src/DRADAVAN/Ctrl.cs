using System;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Threading;
using System.IO;
using System.Diagnostics;

namespace DRADAVAN
{
    class Ctrl
    {
        /********************************************************************************/
        public static Process FindProcess(string theProcessNameOrTitle, int theSearchIndex = 0)
        {
            // First, try to find it by the executable name
            Process aFoundProcess = FindProcessByExecutableName(theProcessNameOrTitle, theSearchIndex);

            // If that search wasn't sucessful, try it by window title
            if (aFoundProcess == null)
                aFoundProcess = FindProcessByWindowTitle(theProcessNameOrTitle, theSearchIndex);

            return aFoundProcess;
        }

        /********************************************************************************/
        public static Process FindProcess(string theProcessName, string theWindowTitle, int theSearchIndex)
        {
            Process aProcessFound;

            // An empty process name falls through to the title search. A null argument throws
            // here, since null is not treated as empty.
            if (theProcessName.Length > 0)
                aProcessFound = FindProcessByExecutableName(theProcessName, theSearchIndex);
            else if (theWindowTitle.Length > 0)
                aProcessFound = FindProcessByWindowTitle(theWindowTitle, theSearchIndex);
            else
                aProcessFound = null;

            return aProcessFound;
        }

        /*****************************************************************************/
        /// <summary>
        /// For a given process name or window title, this will return the process handle found.
        /// Index is used for the 'n'th occurrance of the process name/window title.
        /// </summary>
        /// <param name="theMatchIndex">Negative one returns the last matching process, zero the first, etc.</param>
        public static Process FindProcessByWindowTitle(string thePattern = ".+", int theMatchIndex = 0, bool isCaseSensitive = false)
        {
            Regex aPattern;
            Process[] theProcesses = Process.GetProcesses();

            if (isCaseSensitive)
                aPattern = (new Regex(thePattern));
            else
                aPattern = (new Regex(thePattern, RegexOptions.IgnoreCase));

            int aMatchCount = 0;
            Process aProcess = null;

            for (int i = 0; i < theProcesses.Length; i++)
            {
                // Reading MainWindowTitle can throw for processes that have exited or cannot be
                // accessed. Those are skipped so one bad process does not end the search.
                try
                {
                    // get the i'th process
                    Process p = theProcesses[i];

                    // get the Main Window Title (not the Process name)
                    string aWindowTitle = p.MainWindowTitle;

                    // If this contains the string we are looking for...
                    if (aPattern.IsMatch(aWindowTitle))
                    {
                        aMatchCount++;
                        aProcess = p;

                        // If a specific index is used, return it if a matching occurrance is found
                        if ((theMatchIndex >= 0) && (aMatchCount > theMatchIndex))
                            return aProcess;
                    }
                }
                catch
                {
                    // do nothing
                    // We run this in a loop continously and eventually get an error - inaccessible process
                }
            }

            // We didn't specify an index, so if we made it through, return the last one we found, if any
            if (theMatchIndex < 0)
                return aProcess;

            // Otherwise we searched for a specific index and didn't find it, so return null
            return null;
        }

        /********************************************************************************/
        /// <summary>
        /// For a given process name or window title, this will return the process handle found.
        /// Index is used for the 'n'th occurrance of the process name/window title.
        /// </summary>
        /// <param name="theMatchIndex">Negative one returns the last matching process, zero the first, etc.</param>
        public static Process FindProcessByExecutableName(string thePattern = ".+", int theMatchIndex = 0, bool isCaseSensitive = false)
        {
            Regex aPattern;
            Process[] theProcesses = Process.GetProcesses();

            if (isCaseSensitive)
                aPattern = (new Regex(thePattern));
            else
                aPattern = (new Regex(thePattern, RegexOptions.IgnoreCase));

            string aModuleName = "";
            string aReport = "";
            int aMatchCount = 0;
            Process aProcess = null;

            // Loop through all running processes
            for (int i = 0; i < theProcesses.Length; i++)
            {
                // Extras for understanding process types
                string bitTypeFlag = "N/A";
                string aFileName = "N/A";
                aModuleName = "N/A";
                bitTypeFlag = "64";

                // Any exception while reading this process marks it "32" in the report and skips
                // it; the search goes on.
                try
                {
                    // get the i'th process
                    Process p = theProcesses[i];

                    // The public name for the executable
                    aModuleName = p.ProcessName;

                    // Find out if we have a match to the pattern
                    if (aPattern.IsMatch(aModuleName))
                    {
                        aMatchCount++;
                        aProcess = p;

                        // If a specific index is used, return it if a matching occurrance is found
                        if ((theMatchIndex >= 0) && (aMatchCount > theMatchIndex))
                            return aProcess;
                    }
                }
                catch (Exception anEx)
                {
                    // do nothing except identify the process as 32-bit
                    bitTypeFlag = "32";

                    string m = anEx.Message;
                }

                // Extras for understanding process types
                aReport += string.Format("Bits={0,-5}Name={1,-20}Filename={2}\r\n", bitTypeFlag, aModuleName, aFileName);
            }

            // We didn't specify an index, so if we made it through, return the last one we found, if any
            if (theMatchIndex < 0)
            {
                // we want to return any process we find
                return aProcess;
            }
            else
            {
                // Search for the process with the name at the requested index
                Process[] theProcess = Process.GetProcessesByName(thePattern);
                if (theProcess.GetUpperBound(0) >= theMatchIndex)
                    aProcess = theProcess[theMatchIndex];
                else
                    aProcess = null;
                return aProcess;
            }
        }

        /********************************************************************************/
        public static IntPtr FindProcessWindow(string theProcessModuleNameKey)
        {
            IntPtr aControlWindowHandle;
            int i;
            int aCount = 0;
            Process[] theProcesses = Process.GetProcesses();
            // Loop through all running processes
            int aProcessCountFound = theProcesses.Length;
            string report = theProcessModuleNameKey.ToLower();
            for (i = 0; i < aProcessCountFound; i++)
            {
                try
                {
                    // get the i'th process
                    Process p = theProcesses[i];
                    // MainModule throws for many protected processes and often for processes of
                    // another bitness. Such processes are counted and skipped.
                    string aFilename = Path.GetFileName(p.MainModule.FileName);
                    string aTestThisFilename = aFilename.ToLower();
                    // This is a case-insensitive substring test on the file name, so "note" also
                    // matches "notepad.exe". The first process in enumeration order wins.
                    if (aTestThisFilename.Contains(report))
                    {
                        // get the machine name
                        string aMachineName = p.MachineName;
                        // get the handle
                        aControlWindowHandle = p.MainWindowHandle;
                        // get the title
                        string aWindowTitle = p.MainWindowTitle;
                        return aControlWindowHandle;
                    }

                }
                catch (Exception anEx)
                {
                    // do nothing
                    string m = anEx.Message;
                    aCount++;
                }
            }

            aControlWindowHandle = System.IntPtr.Zero;
            return aControlWindowHandle;
        }

        /********************************************************************************/
        /// <param name="theProcessName">Process name: example "FirefoxTheWorldButFor1966". Use empty if not testing for it.</param>
        /// <param name="theWindowTitle">Window title: example: "Remember the Alamo". Use empty if not testing for it.</param>
        /// <param name="theProcessIndex">If more than one program of the exact same window title is running, this represents which is is in the list of processes. Default this to 0 for only one method.</param>
        public static Process FindProcessByNameOrWindowTitle(string theProcessName, string theWindowTitle, int theProcessIndex)
        {
            Process aFoundProcess;

            if (theProcessName.Length > 0)
            {
                aFoundProcess = Ctrl.FindProcessByExecutableName(theProcessName, theProcessIndex, false);
            }
            else if (theWindowTitle.Length > 0)
            {
                aFoundProcess = Ctrl.FindProcessByWindowTitle(theWindowTitle, theProcessIndex, false);
            }
            else
            {
                aFoundProcess = null;
            }

            return aFoundProcess;
        }

        /********************************************************************************/
        /// <param name="theProcessName">Process name: example "FirefoxTheWorldButFor1966". Use empty if not testing for it.</param>
        /// <param name="theWindowTitle">Window title: example: "Remember the Alamo". Use empty if not testing for it.</param>
        /// <param name="theProcessIndex">If more than one program of the exact same window title is running, this represents which is is in the list of processes. Default this to 0 for only one method.</param>
        public static IntPtr FindWindowByProcessNameOrWindowTitle(string theProcessName, string theWindowTitle, int theProcessIndex)
        {
            IntPtr aHandle;
            // This result is always overwritten by the branch below, so the process list is
            // searched twice for a single lookup.
            Process aFoundProcess = Ctrl.FindProcessByNameOrWindowTitle(theProcessName, theWindowTitle, theProcessIndex);

            if (theProcessName != String.Empty)
            {
                aFoundProcess = Ctrl.FindProcessByExecutableName(theProcessName, theProcessIndex, false);
            }
            else if (theWindowTitle.Length > 0)
            {
                aFoundProcess = Ctrl.FindProcessByWindowTitle(theWindowTitle, theProcessIndex, false);
            }
            else
            {
                aFoundProcess = null;
            }

            if (aFoundProcess == null)
            {
                aHandle = IntPtr.Zero;
            }
            else
            {
                aHandle = aFoundProcess.MainWindowHandle;
            }

            return aHandle;
        }

        /********************************************************************************/
        public static ProcessThreadCollection FindThreads(Process theProcess)
        {
            long pi = theProcess.Id;
            long pwindow = (long)theProcess.MainWindowHandle;

            int threadCount = theProcess.Threads.Count;
            string text = string.Empty;
            ProcessThreadCollection pt = theProcess.Threads;
            foreach (ProcessThread item in pt)
            {
                try
                {
                    text += string.Format("ThreadID:{0:X8}, Priority:{1}, Started:{2}, Components{3}\r\n", item.Id, item.PriorityLevel, item.StartTime, 0);
                }
                catch
                {
                    // thread details may be inaccessible; skip them
                }
            }

            return pt;
        }

        public static IntPtr GetControl(string theProcessSearchKey, int theChildWindowIndex)
        {
            // For now, just do the first process bound to this title
            Process i = FindProcess(theProcessSearchKey, 0);
            if (i == null)
                return IntPtr.Zero;

            // This can find all window handles
            IntPtr iHandle = i.MainWindowHandle;

            // Handles are narrowed to uint for the native call. Window handles fit in 32 bits, but
            // the cast assumes this.
            IntPtr iControl = (IntPtr)ExtDLL.GetChildWindowByIndex((uint)iHandle, (uint)theChildWindowIndex);

            return iControl;
        }

        public static IntPtr GetControl(string theProcessSearchKey, string theControlSearchKey)
        {
            // For now, just do the first process bound to this title
            Process i = FindProcess(theProcessSearchKey, 0);
            if (i == null)
                return IntPtr.Zero;

            // This can find all window handles
            IntPtr iHandle = i.MainWindowHandle;

            IntPtr iControl = (IntPtr)ExtDLL.GetChildWindowByKey((uint)iHandle, theControlSearchKey);

            return iControl;
        }

        /********************************************************************************/
        public static string FindChild(Process theProcess, string theSearchKey, int theSearchIndex)
        {
            // retVal is the directory of all child windows found
            string retVal = "";

            // Get the window handle of the passed in process
            IntPtr windowToFind = theProcess.MainWindowHandle;

            if (windowToFind != System.IntPtr.Zero)
            {
                // Start with the first child window
                IntPtr controlHandle;
                // Child indexes are probed from zero upward until the native helper returns zero,
                // so a gap ends the listing early.
                uint aControlIndex = 0;

                // Loop until we don't get any more controls
                while (true)
                {
                    // Get the child window handle
                    controlHandle = (IntPtr)ExtDLL.GetChildWindowByIndex((uint)windowToFind, aControlIndex);

                    // Get the child window handle
                    if (controlHandle != System.IntPtr.Zero)
                    {
                        // text allocate bytes
                        string aText = "";

                        // convert to pad right len of string by 256
                        aText = aText.PadRight(256, ' ');

                        // get text of child control
                        string aControlText = ExtDLL.CWnd_GetText((uint)controlHandle, (uint)aText.Length, aText);

                        // add to retVal string
                        retVal += String.Format(" Child Window# {0,2}, HWND={1:X8}, Text={2}\r\n", aControlIndex, (long)controlHandle, aControlText);
                        
                    }
                    else
                    {
                        break;
                    }

                    // Get the next control, continue until there are no more children
                    aControlIndex++;
                }
            }

            return retVal;
        }

        /********************************************************************************/
        public static void TextFlash(IntPtr theWindowHandle)
        {
            string aText;
            string aFlashText = "XXXXXXX";

            // Temporarily save the text
            // allocate bytes
            string aText1 = "";
            // convert to pad right len of string by 255
            aText1 = aText1.PadRight(255, ' ');

            // The original text is read first so it can be restored after each flash. This cycle
            // of 5 flashes at 100 ms on and 100 ms off blocks the calling thread for about one
            // second.
            aText = ExtDLL.CWnd_GetText((uint)theWindowHandle, (uint)aText1.Length, aText1);

            // Flash our identifying text
            for (int i = 0; i < 5; i++)
            {
                ExtDLL.CWnd_SetText((uint)theWindowHandle, aFlashText);
                Thread.Sleep(100);
                // Restoring after every flash leaves the control with its saved text when the loop
                // ends; any text longer than 255 characters is returned in truncated form.
                ExtDLL.CWnd_SetText((uint)theWindowHandle, aText);
                Thread.Sleep(100);
            }
        }

        /********************************************************************************/
        public static string GetNavString(System.Windows.Forms.TreeNode theNode)
        {
            string aNavString = "";

            // Get the number part - for custom control index if present
            aNavString = GetNumericNavString(theNode);

            // If the nav string is blank, try again for label [Text=]
            if (aNavString.Length <= 0)
                aNavString = GetAlphabeticNavString(theNode);

            // recursive if parent is not null
            System.Windows.Forms.TreeNode theTreeNode = theNode.Parent;
            if (theTreeNode != null)
                aNavString = GetNavString(theTreeNode) + "," + aNavString;

            return aNavString;
        }

        /********************************************************************************/
        /// <summary>
        /// Derives the bracketed number of a string like "Control #[3][Text=File Name:]" -> "[3]"
        /// </summary>
        /// <param name="theNode"></param>
        public static string GetNumericNavString(System.Windows.Forms.TreeNode theNode)
        {
            string aNumString = "";

            string theNodeText = theNode.Text;

            // get bracket item
            // Regext example "\[.+\]"
            Match aBracketMatch = Regex.Match(theNodeText, @"\[.+\]");

            // get numeric
            // Regex example "[0-9]+"
            Match aNumMatch = Regex.Match(aBracketMatch.Value, @"[0-9]+");

            // assign found value to retVal string
            aNumString = aNumMatch.Value;

            // Brackets are added only when digits were found, so an empty result tells the caller
            // to fall back to the Text= label.
            if (aNumString.Length > 0)
                aNumString = "[" + aNumString + "]";

            return aNumString;
        }

        /********************************************************************************/
        public static string GetAlphabeticNavString(System.Windows.Forms.TreeNode theNode)
        {
            string aTextString = "";

            string theNodeText = theNode.Text;

            // What follows "Text=" up to its closing "]" is kept, so "[Text=File Name:]" gives
            // "[File Name:]".
            Match aTextExpr = Regex.Match(theNodeText, @"Text=[^\]]*", RegexOptions.IgnoreCase);

            string aMatchString = aTextExpr.Value;

            if (aMatchString.Length > 0)
                aTextString = "[" + aMatchString.Substring("Text=".Length) + "]";

            return aTextString;
        }

        /********************************************************************************/
        /// <summary>
        /// ex: "[],[FirefoxTheWorldButFor1966][][][Name=uuf_2_gridTerm][][][]"
        /// ex: "[],[Remember the Alamo]"
        /// </summary>
        /// <param name="myNavigationString"></param>
        public static IntPtr NavigateToWindow(string myNavigationString)
        {
            // Start with trim
            char[] toTrim = { '[' };
            char[] toTrim2 = { ']', ',' };

            // departure string
            string leadString = "[],";

            // Check for valid beginning specific to regislang
            int indexOfLead = myNavigationString.IndexOf(leadString);
            // Paths without the "[]," lead are rejected with IntPtr.Zero. Only the first
            // occurrence counts, and anything before it is ignored.
            if (indexOfLead < 0) // regislang navigation is not beginning-valid 
                return IntPtr.Zero;

            myNavigationString = myNavigationString.Substring(indexOfLead + leadString.Length);

            // From this point onward, regislang navigation would be identical
            // This format comes from Tree View navigation string
            leadString = "[";
            indexOfLead = myNavigationString.IndexOf(leadString);
            string trailString = "]";
            int indexOfTrail = myNavigationString.IndexOf(trailString);

            if ((indexOfLead < 0) || (indexOfTrail < 0))
                return IntPtr.Zero; // error

            // Takes the text between the first "[" and the first "]" after the "[]," lead; for
            // "[],[Remember the Alamo]" this yields "Remember the Alamo". If a "]" comes before
            // the first "[", the length goes negative and Substring throws.
            string theProcessNameOrTitle = myNavigationString.Substring(indexOfLead + leadString.Length, (indexOfTrail - indexOfLead - leadString.Length));

            myNavigationString = myNavigationString.Substring(indexOfTrail + trailString.Length);

            // entry point
            Process aFoundProcess = Ctrl.FindProcess(theProcessNameOrTitle, 0);

            // abort if we didn't find it
            if (aFoundProcess == null)
            {
                return IntPtr.Zero;
            }

            // down one from format: "<id>[space]<regislang file> based on the Process Module Name"
            IntPtr aWindowHandle;
            aWindowHandle = aFoundProcess.MainWindowHandle;

            // loop indexes of childs out
            while (true)
            {
                // index from childs : "[index#]"
                // Starting position of [ and ] characters
                leadString = "[";
                indexOfLead = myNavigationString.IndexOf(leadString);
                trailString = "]";
                indexOfTrail = myNavigationString.IndexOf(trailString);

                // The path ends when no full bracket pair is left, so the handle reached so far is
                // returned; an empty path after the process part returns the main window.
                if ((indexOfLead < 0) || (indexOfTrail < 0))
                {
                    // We've run out of trail string, so let's assume this IS the window we want.
                    return aWindowHandle;
                }

                IntPtr aChildHandle;

                // Extract the string between [ and ]
                string theIndexOfChildString = myNavigationString.Substring(indexOfLead + leadString.Length, (indexOfTrail - indexOfLead - leadString.Length));

                // Remove same from myNavigationString
                myNavigationString = myNavigationString.Substring(indexOfTrail + trailString.Length);

                // If we don't have a valid string here - there should ALWAYS be one - return the
                // window reference we have but abort.  You can't NavigateToWindow([])
                if (theIndexOfChildString.Length <= 0)
                    return aWindowHandle;

                // A number picks the child by its index, and a label (GetNavString's text part) by
                // its text.
                uint theInt;
                if (UInt32.TryParse(theIndexOfChildString, out theInt))
                    aChildHandle = (IntPtr)ExtDLL.GetChildWindowByIndex((uint)aWindowHandle, theInt);
                else
                    aChildHandle = (IntPtr)ExtDLL.GetChildWindowByKey((uint)aWindowHandle, theIndexOfChildString);
                // A missing child stops the walk and returns the deepest window found so far, not
                // zero, so callers cannot tell a partial match from a full one.
                if (aChildHandle == IntPtr.Zero)
                    return aWindowHandle;

                aWindowHandle = aChildHandle;
            }
        }

    }
}
