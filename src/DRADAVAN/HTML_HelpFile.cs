using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;

namespace DRADAVAN
{
    /// <summary>
    /// Creates the help page if it is missing, opens pages in a browser, and wires HelpRequested
    /// handlers onto form controls.
    /// </summary>
    public class HTML_HelpFile
    {

        //
        // Constants
        //
        public const string c_DefaultFilename = "Help.htm";
        public const string c_EmptyHead = "<html>\r\n<head>\r\n</head>\r\n<body>\r\n";
        public const string c_EmptyTail = "</body>\r\n</html>";
        //
        // Browsers
        //
        private const string c_Browser_EDGE = @"start shell:AppsFolder\Microsoft.MicrosoftEdge_8wekyb3d8bbwe!MicrosoftEdge";
        /// <summary>
        /// c_Browser_Default equals this value, so unknown names and the fallback both launch the
        /// same program.
        /// </summary>
        private const string c_Browser_MSIE = @"IExplore.exe";
        private const string c_Browser_MozillaFireFox = @"firefox.exe";
        private const string c_Browser_Safari = @"safari";
        private const string c_Browser_GoogleChrome = @"chrome";
        private const string c_Browser_Default = "IExplore.exe";
        //
        // Context help control names.
        //
        // Most common control names for context help.
        //
        public static string[] c_CommonControlTypeNamesForContextHelp = new string[]
        {
            // Base for almost all controls.
            "TextBox",
            //
            // Other input controls.
            //
            "RichTextBox",
            "Button",
            "CheckBox",
            "ComboBox",
            "RadioButton",
            "ListBox",
            "Label",
            "CheckedListBox",
            "DateTimePicker",
            "MaskedTextBox",
            "MonthCalendar",
            "NumericUpDown",
            "ProgressBar",
            "TreeView",
            "WebBrowser",
            //
            // Containers...
            //
            // GroupBox and TabPage may be containers for other controls
            // and are listed in the items to be search.
            //
            "GroupBox",
            "TabPage",
            "MenuStrip",
            //
            "StatusStrip",
            "ToolStrip",
            "ToolStripContainer",
            "TabControl",
            "FlowLayoutPanel",
            "Panel",
            "SplitContainer",
            "TableLayoutPanel",
            //
            // Right-click...
            //
            "ContextMenuStrip",
        };
        //

        // Instance variables.
        //
        private string m_HelpDirectory;
        private string m_HelpFilename;
        //
        // utility.
        //
        private string m_Browser = "";
        //
        // Access to members.
        //
        public string Browser
        {
            get { return m_Browser; }
            set { m_Browser = value; }
        }
        //
        // Constructor
        //
        public HTML_HelpFile(string theFilename)
        {
            m_HelpFilename = theFilename;
            // This directory is stored but only used again by recomputing Path.GetDirectoryName in
            // DisplayHelp.
            m_HelpDirectory = Path.GetDirectoryName(m_HelpFilename);
            //
            Create();
            Initialize();
            //
        }  // End of constructor.
        //
        public void Create()
        {
            //
            if (!File.Exists(m_HelpFilename))
            {
                // The default page records the application info and creation time so it can be
                // told apart from a written help page.
                string fileContents = c_EmptyHead;
                fileContents += "DEFAULT HELP FILE<br>\r\n";
                fileContents += string.Format("Application={0}<br>\r\n", APP.GetApplicationConfigInfo());
                fileContents += string.Format("Created={0}<br>\r\n", DateTime.Now);
                fileContents += c_EmptyTail;
                //
                File.AppendAllText(m_HelpFilename, fileContents);
            }
            //
        } // End of Create().
        //
        private void Initialize()
        {
            //
        }  // end of Initialize method.
        //
        public int DisplayHelp(string theBookmark = "", string theTag = "", string theBrowser = "")
        {
            /*
                        return 0 success.
                        return 1 trying to use alternative browser.
                        return 2 help file not found.
            */
            int MyResult;
            //
            string theFilename;
            string theBrowserPath;
            //
            string BrowserExtensionPattern = @"\.exe";
            //
            if (theBrowser.Length > 0)
                theBrowserPath = theBrowser;
            else
                theBrowserPath = Globals.ConfigFile.GetParameter("Options", "Browser");
            //
            // If a .exe file is specified, skip the name.
            //
            if (Regex.IsMatch(theBrowserPath, BrowserExtensionPattern, RegexOptions.IgnoreCase))
            {
                // Leave the browserPath as is.
            }
            else
            // Map browser name.
            {
                // Not a .exe file.
                theBrowserPath = theBrowserPath.ToUpper();
                // Names are compared after ToUpper, so "Firefox" and "FIREFOX" match. An empty or
                // unknown name falls to the default.
                switch (theBrowserPath)
                {
                    // Matching ".exe" anywhere in the string leaves values such as
                    // "C:\x\chrome.exe" or "msedge.EXE" untouched.
                    case "MSIE":
                        theBrowserPath = c_Browser_MSIE;
                        break;
                    case "EDGE":
                        // The EDGE value is a shell command line and not a path to an executable.
                        theBrowserPath = c_Browser_EDGE;
                        break;
                    case "FIREFOX":
                        theBrowserPath = c_Browser_MozillaFireFox;
                        break;
                    case "SAFARI":
                        theBrowserPath = c_Browser_Safari;
                        break;
                    case "CHROME":
                        theBrowserPath = c_Browser_GoogleChrome;
                        break;
                    default:
                        theBrowserPath = c_Browser_Default;
                        break;
                }  // end of switch.
            }
            //
            if (theTag.Length > 0) // Tag specified.
            {
                //
                theFilename = Path.Combine(Path.GetDirectoryName(m_HelpFilename), // Directory
                                    Path.GetFileNameWithoutExtension(m_HelpFilename) +
                                    "_" + theTag + // Main + suffix.
                                    Path.GetExtension(m_HelpFilename)); // ".htm" or ".mht".
                //
                // Fallback to master help file.
                //
                if (!File.Exists(theFilename))
                {
                    string theRoot;
                    // The fallback swaps the main file name for the MasterHelpRoot setting, e.g.
                    // root "Main", tag "Log" and "Help.htm" give "Main_Log.htm".
                    theRoot = Globals.ConfigFile.GetParameter("Options", "MasterHelpRoot");
                    theFilename = Path.Combine(Path.GetDirectoryName(m_HelpFilename), // Directory
                                        theRoot + // Other root.
                                        "_" + theTag + // Main + suffix.
                                        Path.GetExtension(m_HelpFilename)); // ".htm" or ".mht".
                }
                //
            }
            else // No tag specified. Use starting page.
            {
                // With no tag the main help file opens, and any bookmark is still appended.
                theFilename = m_HelpFilename; // Original.
            }
            //
            if (File.Exists(theFilename))
            {
                //
                string theProcessName = "file:///" + theFilename;
                if (theBookmark.Length > 0)
                    theProcessName = theProcessName + "#" + theBookmark;
                // The argument is quoted so that a path containing spaces reaches the browser as
                // one argument.
                theProcessName = "\"" + theProcessName + "\"";
                //
                try
                {
                    // Returns 0 once the process starts; this is no proof that the page loaded.
                    Process.Start(theBrowserPath, theProcessName);
                    MyResult = 0;
                }
                catch
                {
                    // This call is outside any try, so if IExplore.exe also fails to start, the
                    // exception reaches the caller.
                    Process.Start("IExplore.exe", theProcessName); // Fallback if specified program fails.
                    MyResult = 1;
                }
            }
            else
            {
                // Returns 2 when neither the tagged file nor the master-root file exists.
                MyResult = 2;
            }

            return (MyResult);
        } // End of DisplayHelp.
        //
        public static void SetupContextHelp(System.Windows.Forms.Form theForm,
                                System.Windows.Forms.HelpEventHandler theHelpDelegate,
                                System.Windows.Forms.HelpEventHandler theNoHelpDelegate,
                                string[] theIncludedControlTypeNames = null,
                                string[] theIncludedControlNames = null,
                                string[] theExcludedControlNames = null,
                                string theMainTag = "",
                                string theTabTagPattern = ""        // Section after pattern is assumed to be control tag.
                                    )
        {
            //
            // Add control types to the search list.
            //
            ArrayList searchControlTypes = new ArrayList();
            // When no type names are given, only controls named in theIncludedControlNames get a
            // handler. c_CommonControlTypeNamesForContextHelp is not applied here.
            if (theIncludedControlTypeNames != null)
                searchControlTypes.AddRange(theIncludedControlTypeNames);
            //
            // Add names to the search list.
            //
            ArrayList includedNames = new ArrayList();
            if (theIncludedControlNames != null)
                includedNames.AddRange(theIncludedControlNames);
            //
            // Add names to the exclusion list.
            //
            ArrayList excludedNames = new ArrayList();
            if (theExcludedControlNames != null)
                excludedNames.AddRange(theExcludedControlNames);
            //
            //
            string theTagDirect = ""; // What we want the new tag to be.
                                                  // theMainTag if form is placed directly, or containing tabpage name.
            string theTagName = null; // Name of control.
            System.Type theControlType = null; // Type of control.
            string theControlTypeName = ""; // Long name of control type (with " System.Windows.Forms" prefix.
            string theControlTypeSubName = ""; // Short sub-name (after " System.Windows.Forms" prefix).
            //
                                                  // For TabPages only:
            string theTagTabName = null; // Name of tab control.
            System.Type theTabType = null; // Type of tab.
            string theTabTypeName = ""; // Type of tab.

            // Short type names come from cutting this prefix. A control whose type lies outside
            // System.Windows.Forms keeps its full type name.
            string SWFprefix = "System.Windows.Forms.";
            int SWFlen = SWFprefix.Length;

            // Only direct children of the form and controls on TabControl pages are visited.
            // Controls inside GroupBox or Panel children are not reached.
            foreach (Control theControl in theForm.Controls)
            {

                theTagName = theControl.Name;
                theControlType = theControl.GetType();
                theControlTypeName = theControlType.ToString(); // Long name (begins with "System.Windows.Forms.").
                // The TabControl itself is never matched against the lists; only its pages'
                // children are.
                theControlTypeSubName = theControlTypeName.StartsWith(SWFprefix) ? theControlTypeName.Substring(SWFlen) : theControlTypeName;   // Short name.
                //
                if (theControlTypeSubName == "TabControl")
                {
                    //
                    // Create collective tag for controls on tab pages...
                    //
                    //
                    // Scan tab pages.
                    //
                    foreach (Control ctl in theControl.Controls) // Children of TabControl are TabPages
                    {
                        // A page type outside System.Windows.Forms keeps its full name and is
                        // skipped.
                        theTagTabName = ctl.Name;
                        theTabType = ctl.GetType();
                        theTabTypeName = theTabType.ToString();
                        //
                        // TabPage type contains subname!
                        string mySubName = theTabTypeName.StartsWith(SWFprefix) ? theTabTypeName.Substring(SWFlen) : theTabTypeName;
                        //
                        if (mySubName == "TabPage")
                        {
                            // Parse page name.
                            if (theTabTagPattern.Length <= 0)
                                theTagDirect = theMainTag;  // Use master tag for controls on the tab.
                            else
                                theTagDirect = theTagTabName.Substring(theTagTabName.IndexOf(theTabTagPattern) + theTabTagPattern.Length);


                            //
                            // Only want controls of only specific types (ctlType).
                            //
                            //
                            foreach (Control theTabControl in ctl.Controls) // Children of TabPage are not TabPages.
                            {
                                //
                                theTagName = theTabControl.Name;
                                theControlType = theTabControl.GetType();
                                theControlTypeName = theControlType.ToString(); // Long name (begins with "System.Windows.Forms.").
                                theControlTypeSubName = theControlTypeName.StartsWith(SWFprefix) ? theControlTypeName.Substring(SWFlen) : theControlTypeName; // Short name.
                                // Exclusion by name wins over inclusion by both type and name.
                                if (
                                   (searchControlTypes.Contains(theControlTypeSubName) || includedNames.Contains(theTagName))
                                   & !excludedNames.Contains(theTagName)
                                   )
                                {
                                    // An existing non-empty Tag is kept, so tags set by hand win
                                    // over derived ones. The handler is attached in both branches.
                                    if (theTabControl.Tag == null || theTabControl.Tag.ToString() == string.Empty)
                                    {
                                        // Add an alias to the list...
                                        theTabControl.Tag = theTagDirect;
                                        // Calling this method twice on one form attaches the
                                        // handler twice, because += does not check for duplicates.
                                        theTabControl.HelpRequested += theHelpDelegate;
                                    }
                                    else
                                    {
                                        // Add an a handler.
                                        theTabControl.HelpRequested += theHelpDelegate;
                                    }
                                }
                                else
                                {
                                    // No change for this iteration.
                                }
                            }
                        }
                    }
                }
                else
                {
                    // For controls other than TabPage.
                    //
                    // Include directly attached controls of the specified types
                    // but do not include those controls:
                    // that are explicitly excluded (such as its Ok button)...  . 
                    //
                    // Only want controls of only specific types (ctlType).
                    //
                    if (
                       (searchControlTypes.Contains(theControlTypeSubName) || includedNames.Contains(theTagName))
                       & !excludedNames.Contains(theTagName)
                       )
                    {
                        //
                        // Manually added tags override default tags.
                        //
                        if (theControl.Tag == null || theControl.Tag.ToString() == string.Empty)
                        {
                            //
                            // Add an alias direct to the form (a screen name?)...
                            theControl.Tag = theMainTag;
                            // Controls placed straight on the form share theMainTag.
                            // theNoHelpDelegate is never attached.
                            theControl.HelpRequested += theHelpDelegate;
                        }
                        else
                        {
                            // Add an a handler.
                            theControl.HelpRequested += theHelpDelegate;
                        }
                    }
                    else
                    {
                        // No change for this iteration.
                    }
                }
            }
            //
        } // end SetupContextHelp method.
        //
    }  // End of class definition.
}  // end of namespace.
//
