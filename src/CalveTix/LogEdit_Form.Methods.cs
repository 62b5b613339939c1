/*
 * Launches the helper applications a logging form works with, edits the station and rig
 * configuration kept in the shared config file, sends a QSL print request, and binds a loaded
 * DataSet to the form's fields. Each Start method first looks for a running process with the
 * configured executable name, then uses GetSearchLevel and GetAppPath to find the executable, and
 * finally calls ExecuteApplicationPath; DisplayApplicationStatus turns the resulting AppStartCode
 * into text. The Setup methods fill the station, rig, antenna and amplifier combo boxes in a
 * cascade. SaveStationConfiguration writes the chosen values, and SetRig reads them back.
 * EditDataSet must run ShowNavigatorGroups before BindDatabaseContent, because the first creates
 * the binding sources the second binds to.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using System.Data.OleDb;

using DRADAVAN;

//==============================================
namespace CalveTix
//==============================================
{
    public partial class LogEdit_Form : DRADAVAN.BasicApp
    {
        //--------------------------------------
        private AppStartCode StartFLDIGI()
        //--------------------------------------
        {
            // Failure stands only if the process is not running and neither GetAppPath nor the
            // launch changes the code.
            AppStartCode myStartCode = AppStartCode.Failure;

            //-- See if should use Command Line Arguments 
            string myCommandLineArguments;
            // Only the exact value "YES" adds arguments; "NO" or any other value falls through to
            // an empty argument string.
            switch (DRADAVAN.Globals.ConfigFile.GetParameter("APPS", "FLDIGI.UseCommandLineArguments"))
            {
                default:                myCommandLineArguments = "";                                                 break;
                // The m_MARS_Mode flag picks which configured argument set is passed: the
                // FLDIGI.MARS entry when it is set, the FLDIGI.HAM entry otherwise.
                case  "YES": if (m_MARS_Mode) myCommandLineArguments = DRADAVAN.Globals.ConfigFile.GetParameter("APPS", "FLDIGI.MARS");
                             else             myCommandLineArguments = DRADAVAN.Globals.ConfigFile.GetParameter("APPS", "FLDIGI.HAM");
                             break;
                case  "NO":  myCommandLineArguments = "";
                             break;
            }

            //-- See if application is already running
            string myAppPath;
            // The configured name may include an extension; it is stripped below because the
            // process lookup is done by executable name without one.
            string myAppName = DRADAVAN.Globals.ConfigFile.GetParameter("APPS", "FLDIGI.Name");
            // Any process found means no second copy is launched, and the result is reported as
            // Running.
            Process theProcess = DRADAVAN.Ctrl.FindProcessByExecutableName(Path.GetFileNameWithoutExtension(myAppName), 0);
            if (theProcess == null)
            {
                //-- If not see if can find it
                int mySearchLevel = this.GetSearchLevel("APPS", "Search", "FLDIGI.Search", 10);
                // GetAppPath fills this by ref; an empty value makes the launch below return
                // false.
                myAppPath = "";
                // This code survives only when the launch fails, so NotConfigured or NotInstalled
                // reach the caller only in that case; a path already saved in the config returns
                // Failure here and is replaced by Started once the launch works.
                myStartCode = this.GetAppPath(ref myAppPath, "APPS", "FLDIGI", mySearchLevel);

                //-- If found, then start it
                if(this.ExecuteApplicationPath(myAppPath, myCommandLineArguments))
                {
                    // Started overrides Found and Failure alike, so the caller cannot tell a
                    // freshly found path from one read out of the config.
                    myStartCode = AppStartCode.Started;
                }
            }
            else
            {
                // Running skips the search entirely, so a stale or missing path entry in the
                // config is neither checked nor rewritten.
                myStartCode = AppStartCode.Running;
            }

            //--------------------
            return myStartCode;
        }

        //--------------------------------------
        private AppStartCode StartRigControl()
        //--------------------------------------
        {
            // This follows the same running, locate and launch order as StartFLDIGI, but with no
            // command-line arguments.
            AppStartCode myStartCode = AppStartCode.Failure;

            //-- See if application is already running
            string myAppPath;
            string myAppName = DRADAVAN.Globals.ConfigFile.GetParameter("APPS", "RigControl.Name");
            // The second argument, 0, is passed unchanged to the library call, just as every other
            // starter passes it.
            Process theProcess = DRADAVAN.Ctrl.FindProcessByExecutableName(Path.GetFileNameWithoutExtension(myAppName), 0);
            if (theProcess == null)
            {
                //-- If not see if can find it
                int mySearchLevel = this.GetSearchLevel("APPS", "Search", "RigControl.Search", 10);
                myAppPath = "";
                // The RigControl entry selects the "RigControl.Name" and "RigControl.Path"
                // parameters in the APPS section.
                myStartCode = this.GetAppPath(ref myAppPath, "APPS", "RigControl", mySearchLevel);

                //-- If found, then start it
                if(this.ExecuteApplicationPath(myAppPath,""))
                {
                    myStartCode = AppStartCode.Started;
                }
            }
            else
            {
                myStartCode = AppStartCode.Running;
            }

            //--------------------
            return myStartCode;
        }


        //--------------------------------------
        private AppStartCode StartLogConverter()
        //--------------------------------------
        {
            // This is the same flow as the other starters, except that here a failed launch sets
            // the code explicitly.
            AppStartCode myStartCode = AppStartCode.Failure;

            //-- See if application is already running
            string myAppPath;
            string myAppName = DRADAVAN.Globals.ConfigFile.GetParameter("APPS", "LogConverter.Name");
            Process theProcess = DRADAVAN.Ctrl.FindProcessByExecutableName(Path.GetFileNameWithoutExtension(myAppName), 0);
            if (theProcess == null)
            {
                //-- If not see if can find it
                int mySearchLevel = this.GetSearchLevel("APPS", "Search", "LogConverter.Search", 10);
                myAppPath = "";
                // Because both launch outcomes assign the code below, the value returned here is
                // overwritten in every not-running case.
                myStartCode = this.GetAppPath(ref myAppPath, "APPS", "LogConverter", mySearchLevel);

                //-- If found, then start it
                if(!this.ExecuteApplicationPath(myAppPath,""))
                {
                    // Any launch failure reports plain Failure, so NotConfigured or NotInstalled
                    // from GetAppPath never reach the caller of this method.
                    myStartCode = AppStartCode.Failure;
                }
                else
                {
                    myStartCode = AppStartCode.Started;
                }
            }
            else
            {
                myStartCode = AppStartCode.Running;
            }

            //--------------------
            return myStartCode;
        }

        //--------------------------------------
        private AppStartCode StartZKS()
        //--------------------------------------
        {
            AppStartCode myStartCode = AppStartCode.Failure;

            //-- See if application is already running
            string myAppPath;
            // The "ZKS" prefix is used as it stands to build the Name, Path and Search parameter
            // keys.
            string myAppName = DRADAVAN.Globals.ConfigFile.GetParameter("APPS", "ZKS.Name");
            Process theProcess = DRADAVAN.Ctrl.FindProcessByExecutableName(Path.GetFileNameWithoutExtension(myAppName), 0);
            if (theProcess == null)
            {
                //-- If not see if can find it
                int mySearchLevel = this.GetSearchLevel("APPS", "Search", "ZKS.Search", 10);
                myAppPath = "";
                // As in StartFLDIGI, NotInstalled or NotConfigured are only returned when the
                // launch below fails on the empty path.
                myStartCode = this.GetAppPath(ref myAppPath, "APPS", "ZKS", mySearchLevel);

                //-- If found, then start it
                if(this.ExecuteApplicationPath(myAppPath,""))
                {
                    myStartCode = AppStartCode.Started;
                }
            }
            else
            {
                myStartCode = AppStartCode.Running;
            }

            //--------------------
            return myStartCode;
        }

        //-----------------------------------------
        private AppStartCode Start_QSL_Printer()
        //-----------------------------------------
        {
            //-------------------
            DisplayFunction("Print QSLs");
            //-------------------
            AppStartCode myStartCode = AppStartCode.Failure;

            //-- See if application is already running
            string myAppPath = "";
            // The path variable is initialised at its declaration here, so GetAppPath gets "" even
            // though there is no separate reset line.
            string myAppName = DRADAVAN.Globals.ConfigFile.GetParameter("APPS", "QSL_Printer.Name");
            Process theProcess = DRADAVAN.Ctrl.FindProcessByExecutableName(Path.GetFileNameWithoutExtension(myAppName), 0);
            if (theProcess == null)
            {
                //-- If not see if can find it
                int mySearchLevel = this.GetSearchLevel("APPS", "Search", "QSL_Printer.Search", 10);
                // Only when ExecuteApplicationPath succeeds is this result replaced, by Started.
                myStartCode = this.GetAppPath(ref myAppPath, "APPS", "QSL_Printer", mySearchLevel);

                //-- If found, then start it
                if(this.ExecuteApplicationPath(myAppPath,""))
                    myStartCode = AppStartCode.Started;
            }
            else
            {
                myStartCode = AppStartCode.Running;
            }

            //--------------------
            return myStartCode;
        }


        //-------------------------------------------
        private AppStartCode StartLogAnalyzer()
        //-------------------------------------------
        {
            //-------------------
            DisplayFunction("Analyze Log");
            //-------------------
            AppStartCode myStartCode = AppStartCode.Failure;

            //-- See if application is already running
            string myAppPath = "";
            // DisplayFunction has already posted "Analyze Log" before this lookup, so the caller
            // sees that label during the search.
            string myAppName = DRADAVAN.Globals.ConfigFile.GetParameter("APPS", "LogAnalyzer.Name");
            Process theProcess = DRADAVAN.Ctrl.FindProcessByExecutableName(Path.GetFileNameWithoutExtension(myAppName), 0);
            if (theProcess == null)
            {
                //-- If not see if can find it
                int mySearchLevel = this.GetSearchLevel("APPS", "Search", "LogAnalyzer.Search", 10);
                myAppPath = "";
                // The per-app key "LogAnalyzer.Search" overrides the general "Search" key inside
                // GetSearchLevel.
                myStartCode = this.GetAppPath(ref myAppPath, "APPS", "LogAnalyzer", mySearchLevel);

                //-- If found, then start it
                if(this.ExecuteApplicationPath(myAppPath,""))
                    myStartCode = AppStartCode.Started;
            }
            else
            {
                myStartCode = AppStartCode.Running;
            }

            //--------------------
            return myStartCode;
        }

        //-------------------------------------------------------------------------------------------
        private bool ExecuteApplicationPath(string theApplicationPath, string theApplicationArguments="")
        //-------------------------------------------------------------------------------------------
        {
            // Returns true as soon as Process.Start has been called; it does not wait for the
            // launched program, and an exception from Process.Start propagates to the caller.
            Boolean OK2 = false;
            // An empty path is the value GetAppPath leaves when nothing was configured or found,
            // so this reports false without touching the file system.
            if (theApplicationPath.Length > 0)
            {
                // A path that no longer exists, including the stored marker "none", gives false
                // here.
                if (File.Exists(theApplicationPath))
                {
                    //-- Start Process.
                    ProcessStartInfo myPSI;
                    // The two branches differ only in whether an argument string is given to
                    // ProcessStartInfo.
                    if (theApplicationArguments.Length>0)
                    {
                        myPSI = new ProcessStartInfo(theApplicationPath, theApplicationArguments);
                        // Starting in the executable's own folder lets the launched program
                        // resolve its relative files from where it is installed.
                        myPSI.WorkingDirectory = Path.GetDirectoryName(theApplicationPath);
                        // With shell execution off, the path must name a real executable rather
                        // than a document opened by file association.
                        myPSI.UseShellExecute = false;
                        Process.Start(myPSI); // Launch it!
                    }
                    else
                    {
                        myPSI = new ProcessStartInfo(theApplicationPath);
                        myPSI.WorkingDirectory = Path.GetDirectoryName(theApplicationPath);
                        myPSI.UseShellExecute  = false;
                        Process.Start(myPSI); // Launch it!
                    }
                    // This is set only after Process.Start returns without throwing.
                    OK2 = true; 
                }
                else
                {
                    OK2 = false;
                }
            }
            else
            {
                OK2 = false;
            }
            return OK2;
        }

        //--------------------------------------------------------------------
        private AppStartCode GetAppPath(ref string theFoundAppPath, string theSection, string theAppName, int theSearchLevel = 10)
        //--------------------------------------------------------------------
        {
            // Stays Failure when a valid path is already stored in the config, since neither
            // search branch runs in that case.
            AppStartCode whichCode = AppStartCode.Failure;

            //-- Set Up Variables
            string AppNameParName = theAppName + ".Name";
            // With theAppName "ZKS", the keys read and written are "ZKS.Name" and "ZKS.Path" in
            // theSection.
            string AppPathParName = theAppName + ".Path";
            
            string theAppName2="";
            string theAppPath2="";

            // An empty section or app name returns Failure with an empty path, without reading the
            // config.
            if (!(theSection.Length > 0) || !(theAppName.Length > 0))
            {
                theFoundAppPath = theAppPath2;
                return AppStartCode.Failure;
            }

            //-- See if Application Path set in Configuration File (which is Often NOT set the first time program is run)
            DisplayFunction(String.Format("{0} - Searching For Application Path in Config File",theAppName), "Searching for App Path ...");
            // A stored path is trusted only if the file still exists there.
            theAppPath2 = DRADAVAN.Globals.ConfigFile.GetParameter(theSection, AppPathParName);
            if (!File.Exists(theAppPath2))
            {
                // A stale path is blanked in the config, so it is searched for again; the stored
                // marker "none" ends up here on the next run as well.
                DRADAVAN.Globals.ConfigFile.SetParameter(theSection, AppPathParName, "", "", 41);
                theAppPath2 = "";
            }

            // This runs both when no path was stored and when the stored one was just cleared.
            if (!(theAppPath2.Length > 0)) //-- If Not Found (zero length), see if Application Name if Specificed in Configuration File
            {
                DisplayFunction(String.Format("{0} - Searching for Application Name in Config File",theAppName), "Searching for App Name ...");
                // The Name entry is the executable file name given to the file search.
                theAppName2 = DRADAVAN.Globals.ConfigFile.GetParameter(theSection, AppNameParName);
            	// An empty Name means nothing can be searched for, which gives NotConfigured.
            	if(theAppName2.Length>0) //--- Application Name IS Specified in Configuration File
                {
                    //--- Look For Application
                    DisplayFunction(String.Format("{0} - Searching for Installed Application on System",theAppName), "Searching for App Exe ...");
                    // The search level from GetSearchLevel is passed through as the last argument;
                    // the three empty strings are passed unchanged.
                    theAppPath2 = DRADAVAN.Globals.FindFile(theAppName2, "","","",theSearchLevel);

                    //---- Report & Save Findings
                    if (!(theAppPath2.Length > 0))
                    {
                        // "none" is saved as the path, but it fails File.Exists on the next call,
                        // so the search is repeated each time.
                        whichCode = AppStartCode.NotInstalled;
                        DRADAVAN.Globals.ConfigFile.SetParameter(theSection, AppPathParName, "none", "", 41);
                    }
                    else
                    {
                        // Saving the found path lets the next call take the quick config branch
                        // instead of searching the system.
                        whichCode = AppStartCode.Found;
                        DRADAVAN.Globals.ConfigFile.SetParameter(theSection, AppPathParName, theAppPath2, "", 41);
                    }
                    theFoundAppPath = theAppPath2;
                }
                else
                {
                    // The path stays empty, so callers' launch attempts fail and keep this code.
                    whichCode = AppStartCode.NotConfigured;
                }

            }

            //---------------
            theFoundAppPath = theAppPath2;
            // theFoundAppPath always ends up equal to theAppPath2, whichever branch ran.
            return whichCode; 
        }

        //----------------------------------------------------------------------------------------------
        private int GetSearchLevel(string theSection, string theGeneralSearchName, string theAppSpecificSearchName="", int theDefaultSearch = -1)
        //----------------------------------------------------------------------------------------------
        {
            //-- Set Init
            int theSearchLevel=theDefaultSearch;

            //-- See if General Search Level Exists in Config File
            if(theGeneralSearchName.Length > 0)
            {
                // The general key is read first and the app-specific key second, so a valid
                // app-specific value wins; for example, Search=5 with FLDIGI.Search=3 gives 3.
                string theSearchString = DRADAVAN.Globals.ConfigFile.GetParameter(theSection, theGeneralSearchName);
                if (theSearchString.Length > 0)
                {
                    try
                    {
                        // A value that is not an integer throws here and is caught below.
                        theSearchLevel = System.Convert.ToInt32(theSearchString);
                    }
                    catch
                    {
                        // A bad general value falls back to the default, not to any earlier value.
                        theSearchLevel = theDefaultSearch; //-- Switch Back To Default
                    }
                }
           }

            //-- See if App Specific Search Level Exists in Config File
            if(theAppSpecificSearchName.Length > 0)
            {
                // An empty app-specific entry leaves the general value in place; with Search=5 and
                // an empty FLDIGI.Search, the result is 5.
                string theSearchString = DRADAVAN.Globals.ConfigFile.GetParameter(theSection, theAppSpecificSearchName);
                if (theSearchString.Length > 0)
                {
                    try
                    {
                        // This replaces any general value, even a valid one.
                        theSearchLevel = System.Convert.ToInt32(theSearchString);
                    }
                    catch
                    {
                        // A bad app-specific value discards a valid general one too: Search=5 with
                        // FLDIGI.Search=abc gives the default, 10, when every caller here passes
                        // that.
                        theSearchLevel = theDefaultSearch; //-- Switch Back To Default
                    }
                }
            }

            //-- Make sure it isn't invalid
            if (theSearchLevel<0)
            {
                    // Negative levels, including the default of -1 when no default is passed,
                    // become 10.
                    theSearchLevel = 10; // Force to Default
            }

            // OK. 
            return theSearchLevel;
        }

        //-------------------------------------------------------------
        private void DisplayApplicationStatus(ref string theStatus, ref string theError, string theAppName, AppStartCode theStartCode)
        //-------------------------------------------------------------
        {
            // theError is assigned only in the failure cases; for Running and Started it keeps
            // whatever the caller passed in.
            switch(theStartCode)
            {
                // Found and Failure both land here, so a code of Found is reported as "Unable to
                // Start".
                default:
                    theStatus = string.Format("Unable to Start {0}", theAppName); 
                    theError = "Failure";
                    break;
                case  AppStartCode.NotConfigured:
                    theStatus = string.Format("{0} Not Specified in Configuration File", theAppName); 
                    theError = "Failure";
                    break;
                case AppStartCode.NotInstalled:
                    theStatus = string.Format("{0} Not Installed on System", theAppName); 
                    theError = "Failure";
                    break;
                // An application that is already running counts as a success, so no error text is
                // set.
                case AppStartCode.Running:
                    theStatus = string.Format("{0} Already Running", theAppName);
                    break;
                case AppStartCode.Started:
                    theStatus = string.Format("{0} Started", theAppName); 
                    break;
            }
        }

        //--------------------------------
        private void Print_QSL()
        //--------------------------------
        {
            //-- Find Selected QSO
            DataRow   theRow = ((DataRowView)m_BindingSource.Current).Row;

            //-- Construct Complete QSL Message
            XmlDocument QSL_Message_Doc = DRADAVAN.XML.XML_CreateDocument("","");
            XmlDocument Selection_Doc = this.CreateFieldSelectionsForQSL();

            // The current row of m_BindingSource, the primary source set up by
            // ShowNavigatorGroups, is turned into a "QSL_Request" element under the new document;
            // this needs EditDataSet to have run first so that Current is a DataRowView.
            XmlElement QSL_Request     = DRADAVAN.Database.Create_XML(ref QSL_Message_Doc, ref theRow, "QSL_Request", "Today", null);
                     QSL_Message_Doc.AppendChild(QSL_Request);

            //-- Send Message via UDP
            string s = QSL_Message_Doc.OuterXml;

            // The outgoing XML is also shown in the display box, so the user can see exactly what
            // was sent.
            this.T_Display.Text = s;

            // The whole document is sent as one string over the UDP transmitter field, and nothing
            // waits for a reply.
            this.m_PRIRENIA_UDP_XMTR.Send(s);
        }

        //---------------------------------------------------
        private XmlDocument CreateFieldSelectionsForQSL()
        //---------------------------------------------------
        {
            // Builds a "QSL_Fields" document with one element per log column a QSL uses, each with
            // an empty value.
            XmlDocument Selection_Doc = DRADAVAN.XML.XML_CreateDocument("QSL_Fields", "");
            // The trailing true is passed to every call in the same way; the eight column names
            // are the log's own field names.
            DRADAVAN.XML.XML_UpdateDescendantValue(ref Selection_Doc, "COL_CALL", "", true);
            DRADAVAN.XML.XML_UpdateDescendantValue(ref Selection_Doc, "COL_FREQ", "", true);
            DRADAVAN.XML.XML_UpdateDescendantValue(ref Selection_Doc, "COL_BAND", "", true);
            DRADAVAN.XML.XML_UpdateDescendantValue(ref Selection_Doc, "COL_TIME_ON", "", true);
            DRADAVAN.XML.XML_UpdateDescendantValue(ref Selection_Doc, "COL_MODE", "", true);
            DRADAVAN.XML.XML_UpdateDescendantValue(ref Selection_Doc, "COL_RST_RCVD", "", true);
            DRADAVAN.XML.XML_UpdateDescendantValue(ref Selection_Doc, "COL_ADDRESS", "", true);
            DRADAVAN.XML.XML_UpdateDescendantValue(ref Selection_Doc, "COL_QSLMSG", "", true);

            return Selection_Doc;
        }

        //-------------------------------------------------
        private void ConfigureStation(ref string myStatus, ref string myError)
        //-------------------------------------------------
        {
            //-- Set Excel to Open Up
            string myExcelExe = "EXCEL.EXE";

            //-- Get Station CFG Filename
            //     Format:  StationDatabase_{Callsign}.xlsx
            string myStationCfgName;
            // The config key is tied to the station callsign, so each callsign gets its own
            // workbook entry; callsign "ABC" uses the key "StationDatabase_ABC".
            string myParmName = string.Format("StationDatabase_{0}", m_StationCallsign);
            // An empty value marks a callsign that has no workbook entry yet.
            string myParmValue = DRADAVAN.Globals.ConfigFile.GetParameter("Files", myParmName);

            //-- If New, Set
            if (myParmValue.Length == 0)
            {
                // Set
                myParmValue = string.Format("\\StationDatabase_{0}.xlsx", m_StationCallsign);
                // The stored value begins with a backslash because it is appended directly to
                // ConfigFileDirectory to form the full path.
                DRADAVAN.Globals.ConfigFile.SetParameter("Files", myParmName, myParmValue, "", 41);

                // Get Complete Path
                myStationCfgName = DRADAVAN.Globals.ConfigFileDirectory + myParmValue;

                // Report
                if (myStatus.Length > 0) myStatus += ", ";
                myStatus += String.Format("New STN CFG Parm for Callsign={0}", m_StationCallsign);
            }
            else
            {
                // An existing entry is used as stored, so it must itself begin with a separator to
                // join onto the directory.
                myStationCfgName = DRADAVAN.Globals.ConfigFileDirectory + myParmValue;
            }

            // If Not Exists, Create
            if (!File.Exists(myStationCfgName))
            {
                // Get Default Template Name
                string myDefaultTemplate = DRADAVAN.Globals.ConfigFile.GetParameter("Files", "EmptyStationDatabase");
                // The template name is joined onto the directory the same way, so it too needs its
                // leading separator in the config.
                string myDefaultTemplatePath = DRADAVAN.Globals.ConfigFileDirectory + myDefaultTemplate;

                // Copy Template
                File.Copy(myDefaultTemplatePath, myStationCfgName, true);

                //-- Report
                if (myStatus.Length > 0) myStatus += ", ";
                // Creating the file and creating the config entry are reported separately, since
                // either one can happen without the other.
                myStatus += String.Format("New STN CFG File={0}", myParmValue);
            }

            //-- Open with Excel
            System.Diagnostics.Process.Start(myExcelExe, "\"" + myStationCfgName + "\"");

        }

        //----------------------------------------------------------------------------------------
        private void ConfigureLogonCredentials(string theTitle, string theParameterPrefix)
        //----------------------------------------------------------------------------------------
        {
            //-------------------------
            DisplayFunction(string.Format("Configure {0} ", theTitle));
            //-------------------------
            string myStatus = null;
            // myError stays null unless the dialog returns OK with values that are rejected, and
            // DisplayStatusError receives that null otherwise.
            string myError  = null;
            string myUserID;
            string myPassword;

            //--------------------
            // Pop a Dialog Box to Get UserID & Password
            Dialog_LoginCredentials Dialog_LogonInfo = new Dialog_LoginCredentials();
            // The caller's title becomes both the dialog caption and part of the status text.
            Dialog_LogonInfo.Text = theTitle;

            // See if Already Exists ...
            myUserID   = DRADAVAN.Globals.ConfigFile.GetParameter("Credentials",theParameterPrefix + ".USERID");
            // Stored values are shown pre-filled, so pressing OK without edits saves them again.
            Dialog_LogonInfo.UserID = myUserID;

            // The password entry uses the same prefix, which keeps each service's pair together
            // under the Credentials section.
            myPassword = DRADAVAN.Globals.ConfigFile.GetParameter("Credentials",theParameterPrefix + ".PASSWORD");
            Dialog_LogonInfo.Password = myPassword;

            // Make Visible ...
            DialogResult theResult = Dialog_LogonInfo.ShowDialog();

            //-- If OK, Save
            if(theResult == System.Windows.Forms.DialogResult.OK)
            {
                // These are read only after OK, so Cancel leaves the stored credentials untouched.
                myUserID = Dialog_LogonInfo.UserID;
                myPassword = Dialog_LogonInfo.Password;

                // Both values must be non-empty and different from the literal placeholders
                // "myUserID" and "myPassword"; otherwise nothing is saved.
                if(myUserID.Length>0 && myPassword.Length>0 && myUserID!="myUserID" & myPassword!="myPassword")
                {
                    // Good To Go
                    DRADAVAN.Globals.ConfigFile.SetParameter("Credentials", String.Format("{0}.USERID", theParameterPrefix),  myUserID, "", 41);
                    DRADAVAN.Globals.ConfigFile.SetParameter("Credentials", String.Format("{0}.PASSWORD", theParameterPrefix), myPassword, "", 41);
                    myStatus = String.Format("{0} Configured", theTitle);
                }
                else
                {
                    // Every applicable reason is appended, so an empty user ID and an unchanged
                    // password give two messages together.
                    myStatus = String.Format("{0} NOT Configured", theTitle);
                    myError = "";
                    // An empty value cannot also equal its placeholder, so each field contributes
                    // at most one reason.
                    if (myUserID.Length==0) myError += "No UserID Given. ";
                    if (myUserID == "myUserID") myError += "Default UserID Not Changed. ";
                    if (myPassword.Length==0) myError += "No Password Given. ";
                    if (myPassword == "myPassword") myError += "Default Password Not Changed. ";

                }
            }
            else // Cancelled/No
            {
                // Cancel sets only the status and leaves myError null.
                myStatus = String.Format("{0} NOT Configured", theTitle);
            }

            // Report Findings
            this.DisplayStatusError(myStatus, myError);
        }

        //----------------------------------------
        private void SetRig(ref string theResult)
        //----------------------------------------
        {
             // Builds a four-line summary and writes it to both the form and the caller's result.
             string myResult;

            // These four keys hold the names chosen by SaveStationConfiguration, and each name is
            // looked up below in its own section.
            string myStation     = DRADAVAN.Globals.ConfigFile.GetParameter("StationConfig", "Station");
            string myRig         = DRADAVAN.Globals.ConfigFile.GetParameter("StationConfig", "Rig");
            string myAntenna     = DRADAVAN.Globals.ConfigFile.GetParameter("StationConfig", "Antenna");
            string myAmplifier   = DRADAVAN.Globals.ConfigFile.GetParameter("StationConfig", "Amplifier");

            // Rig:      Omni_7_CW
            // Antenna:  3El-TH7-10-40M
            // Amplifier:  2K-FPlus

            //---------------------
            // KLUDGE
            //---------------------
            myResult  = "";
            // Each line maps a chosen name to its description; for example, Station "X" prints the
            // value of key "X" in the Stations section.
            myResult += string.Format("Stn: {0}\r\n", DRADAVAN.Globals.ConfigFile.GetParameter("Stations", myStation));
            myResult += string.Format("Rig: {0}\r\n", DRADAVAN.Globals.ConfigFile.GetParameter("Rigs", myRig));
            myResult += string.Format("Ant: {0}\r\n", DRADAVAN.Globals.ConfigFile.GetParameter("Antennas", myAntenna));
            myResult += string.Format("Amp: {0}\r\n", DRADAVAN.Globals.ConfigFile.GetParameter("Amplifiers", myAmplifier));

            // The field shows the summary with CRLF line breaks, which needs a multiline control
            // to display as four lines.
            COL_MY_RIG.Text = myResult;
            // The caller's text is appended to, not replaced, so several setup steps can report
            // into one string.
            theResult += string.Format("Rig Set to\r\n{0}\r\n", myResult);
        }

        //--------------------------------------------
        private void SetStation(ref string theResult)
        //--------------------------------------------
        {
            //--------------
            //-- First Kill Existing Selection Boxes and Labels ..
            //--------------
            L_SelectAmp.Visible = false;
            // All eight fixed selection controls are hidden before the generated ones are added.
            L_SelectAnt.Visible = false;
            L_SelectRig.Visible = false;
            L_SelectStn.Visible = false;
            CB_SelectAmp.Visible = false;
            CB_SelectAnt.Visible = false;
            CB_SelectRig.Visible = false;
            CB_SelectStn.Visible = false;

            //--------------
            //-- Then Make Labels and Boxes for the New Station
            //--------------

            //- Setup Locate Controls
            Label myLabel;
            ComboBox myComboBox;

            // Add New Ones
            TabPage myPage = PG_MY;
            // This adds seven new label and combo pairs to PG_MY, stacked 21 pixels apart below
            // L_Equipment.
            for (int i = 1; i <= 7; i++)
            {
                // Make A New Label
                myLabel = new Label();
                myPage.Controls.Add(myLabel);
                myLabel.AutoSize = true;
                myLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                myLabel.Name = String.Format("L_myLabel_{0}",i);
                myLabel.Text = String.Format("myLabel_{0}",i);
                // Row i sits i*21 pixels below L_Equipment, so i=1 is at +21 and i=7 is at +147.
                myLabel.Location = new Point(L_Equipment.Location.X, L_Equipment.Location.Y + i * 21);
                myLabel.Size = new Size(L_Equipment.Size.Width, L_Equipment.Size.Height);

                // Make A New Combo Box
                myComboBox = new ComboBox();
                myPage.Controls.Add(myComboBox);
                myComboBox.FormattingEnabled = true;
                myComboBox.Name = String.Format("CB_myComboBox_{0}", i);
                // Each combo box sits 76 pixels to the right and 6 pixels above its label; for i=1
                // that is +15 below L_Equipment.
                myComboBox.Location = new Point(L_Equipment.Location.X + 76, L_Equipment.Location.Y -6 + i * 21);
                myComboBox.Size = new Size(206, 24);
            }


            // Only a fixed line is reported; the generated controls are not filled with any items
            // here.
            theResult += string.Format("Station Configuration Set\r\n");

        }

        //---------------------------------------------
        private void SaveStationConfiguration(ref string theResult)
        //---------------------------------------------
        {
            // Get Selections for this Configuration
            string myStation     = Convert.ToString(this.CB_SelectStn.SelectedItem);
            // A box with nothing picked gives "", as the empty first item does.
            string myRig         = Convert.ToString(this.CB_SelectRig.SelectedItem);
            // Convert.ToString turns a missing selection into "", so empty values are saved as
            // well.
            string myAntenna     = Convert.ToString(this.CB_SelectAnt.SelectedItem);
            string myAmplifier   = Convert.ToString(this.CB_SelectAmp.SelectedItem);

            // Save in Configuration File
            DRADAVAN.Globals.ConfigFile.SetParameter("StationConfig", "Station",    myStation,   "", 41);
            // These StationConfig keys are the ones SetRig reads, so SetRig reflects the choices
            // only after this has run.
            DRADAVAN.Globals.ConfigFile.SetParameter("StationConfig", "Rig",        myRig,       "", 41);
            DRADAVAN.Globals.ConfigFile.SetParameter("StationConfig", "Antenna",    myAntenna,   "", 41);
            DRADAVAN.Globals.ConfigFile.SetParameter("StationConfig", "Amplifier",  myAmplifier, "", 41);

            // Report
            theResult += string.Format("Station Configuration Saved As:\r\n");
            // The saved values are listed one per line, in the same order they were written.
            theResult += myStation + "\r\n";
            theResult += myRig + "\r\n";
            theResult += myAntenna + "\r\n";
            theResult += myAmplifier + "\r\n";
        }

        //--------------------------------------------------------------------------
        private void SetupStationConfiguration(ref string theResult, string theSelectedTransceiverType)
        //--------------------------------------------------------------------------
        {
            // First step of the selection cascade: a transceiver type chooses which stations are
            // offered.
            theResult += string.Format("Transceiver Type=\"{0}\"\r\n", theSelectedTransceiverType);

            string myStations;
            // An empty type goes straight to the "ALL" list.
            if (theSelectedTransceiverType.Length > 0)
                myStations = DRADAVAN.Globals.ConfigFile.GetParameter("RigStations", theSelectedTransceiverType);
            else
                myStations = DRADAVAN.Globals.ConfigFile.GetParameter("RigStations", "ALL");
            // A type with no entry of its own also falls back to "ALL".
            if (myStations.Length <= 0)
                myStations = DRADAVAN.Globals.ConfigFile.GetParameter("RigStations", "ALL");

            // Clean up Configuration Parameter Value ... remove extraneous characters
            myStations = myStations.Trim('[', ']', ' ');
            // Only the outer brackets and spaces are trimmed, so "[ A, B ]" becomes "A, B" and
            // then splits into "A" and " B".
            theResult += string.Format("Station List for Type=\"{0}\" is \"{1}\"\r\n", theSelectedTransceiverType, myStations);

            // Break the comma-delimited list of Stations into a set of strings.
            string[] myStationList = myStations.Split(',');

            // Clear out old List Box items.
            CB_SelectStn.Items.Clear();
            // The leading empty item lets the user select no station; if the config list is empty,
            // the split adds a second empty item.
            CB_SelectStn.Items.Add("");

            // Re-populate List Box.
            foreach (string myItem in myStationList)
            {
                // Items are trimmed when added, but the log line below records the untrimmed text.
                CB_SelectStn.Items.Add(myItem.Trim());
                theResult += string.Format("Station Added = \"{0}\"\r\n", myItem);
            }
        }

        //--------------------------------------------------------------
        private void SetupRigConfiguration(ref string theResult, string theSelectedStation)
        //--------------------------------------------------------------
        {
            // Second step of the cascade: the chosen station selects its rigs from the StationRigs
            // section.
            theResult += string.Format("Station Selected=\"{0}\" \r\n", theSelectedStation);

            string myRigs;
            // This uses the same fallback as the station list: empty input or a missing entry
            // reads "ALL".
            if (theSelectedStation.Length > 0)
                myRigs = DRADAVAN.Globals.ConfigFile.GetParameter("StationRigs", theSelectedStation);
            else
                myRigs = DRADAVAN.Globals.ConfigFile.GetParameter("StationRigs", "ALL");
            // This check also catches a station name that is present but has no StationRigs entry.
            if (myRigs.Length <= 0)
                myRigs = DRADAVAN.Globals.ConfigFile.GetParameter("StationRigs", "ALL");

            // Clean up Configuration Parameter Value ... remove extraneous characters
            myRigs = myRigs.Trim('[', ']', ' ');
            theResult += string.Format("Rig List for Station=\"{0}\" is \"{1}\"\r\n", theSelectedStation, myRigs);

            // Break the comma-delimited list of Rigs into a set of strings.
            string[] myRigList = myRigs.Split(',');

            // Clear out old List Box items.
            CB_SelectRig.Items.Clear();
            // The rig box is cleared and rebuilt on every call, so selecting a different station
            // replaces the old list.
            CB_SelectRig.Items.Add("");

            // Re-populate List Box.
            foreach (string myItem in myRigList)
            {
                // Rig names are trimmed here, so the spaces after commas in the config do not
                // reach the selection.
                CB_SelectRig.Items.Add(myItem.Trim());
                theResult += string.Format("Rig Added = \"{0}\"\r\n", myItem);
            }
        }

        //------------------------------------------------------------------------
        private void SetupAntennaConfiguration(ref string theResult, string theSelectedRig, string theSelectedBand)
        //------------------------------------------------------------------------
        {
            // Antennas offered must be allowed both for the chosen rig and for the chosen band.
            theResult += string.Format("Rig Selected=\"{0}\" \r\n", theSelectedRig);
            theResult += string.Format("Band Selected=\"{0}\" \r\n", theSelectedBand);

            //-- Find Antennas that are available for specified Rig. 
            string myAntennas;
            // The fallback here reads "ALL" from the Antennas section, not from RigAntennas.
            if (theSelectedRig.Length > 0)
                myAntennas = DRADAVAN.Globals.ConfigFile.GetParameter("RigAntennas", theSelectedRig);
            else
                myAntennas = DRADAVAN.Globals.ConfigFile.GetParameter("Antennas", "ALL");
            // A rig with no RigAntennas entry is treated as allowing every antenna.
            if (myAntennas.Length <= 0)
                myAntennas = DRADAVAN.Globals.ConfigFile.GetParameter("Antennas", "ALL");

            // Clean up Configuration Parameter Value ... remove extraneous characters
            myAntennas = myAntennas.Trim('[', ']', ' ');
            // Items are trimmed here, before the intersection below, so the exact string match
            // below ignores spaces after commas.
            string[] myAntList = myAntennas.Split(',');
            // The loop runs over the array's own bounds and replaces each entry with its trimmed
            // form.
            for (int i = myAntList.GetLowerBound(0); i <= myAntList.GetUpperBound(0); i++) myAntList[i] = myAntList[i].Trim();
            theResult += string.Format("Antenna List for Rig=\"{0}\" is \"{1}\"\r\n", theSelectedRig, myAntennas);

            //-- Find Antennas that are available for given Band. 
            string myBandAntennas;
            // The band list falls back to the same "ALL" list, so an empty band filters nothing
            // out.
            if (theSelectedBand.Length > 0)
                myBandAntennas = DRADAVAN.Globals.ConfigFile.GetParameter("BandAntennas", theSelectedBand);
            else
                myBandAntennas = DRADAVAN.Globals.ConfigFile.GetParameter("Antennas", "ALL");
            if (myBandAntennas.Length <= 0)
                myBandAntennas = DRADAVAN.Globals.ConfigFile.GetParameter("Antennas", "ALL");

            // Clean up Configuration Parameter Value ... remove extraneous characters
            myBandAntennas = myBandAntennas.Trim('[', ']', ' ');
            // The band list gets the same trimming, so both lists hold comparable strings.
            string[] myBandAntList = myBandAntennas.Split(',');
            for (int i = myBandAntList.GetLowerBound(0); i <= myBandAntList.GetUpperBound(0); i++) myBandAntList[i] = myBandAntList[i].Trim();
            theResult += string.Format("Antenna List for Band=\"{0}\" is \"{1}\"\r\n", theSelectedBand, myBandAntennas);

            //-- Find Antennas that are on both the Rig and Band Lists
            ArrayList myCommonAntArrayList = new ArrayList();
            // The result keeps the order of the band list; rig "A,B,C" with band "C,A" offers C
            // then A.
            foreach (string myCheckString in myBandAntList)
            {
                // This is an exact, case-sensitive match, and an antenna listed twice for the band
                // is added twice.
                if (myAntList.Contains(myCheckString)) // See if Antenna is on Rig List ...
                {
                    myCommonAntArrayList.Add(myCheckString);
                }
            }

            // Clear out old List Box items.
            CB_SelectAnt.Items.Clear();
            // As in the other lists, an empty first item lets the user select no antenna.
            CB_SelectAnt.Items.Add("");

            // Re-populate List Box.
            foreach (string myItem in myCommonAntArrayList)
            {
                CB_SelectAnt.Items.Add(myItem);
                theResult += string.Format("Antenna Added = \"{0}\"\r\n", myItem);
            }
        }

        //--------------------------------------------------------------------------
        private void SetupAmplifierConfiguration(ref string theResult, string theSelectedRig, string theSelectedBand)
        //--------------------------------------------------------------------------
        {
            // Amplifiers follow the same rig-and-band intersection as antennas, using the
            // RigAmplifiers and BandAmplifiers sections.
            theResult += string.Format("Rig Selected=\"{0}\" \r\n", theSelectedRig);
            theResult += string.Format("Band Selected=\"{0}\" \r\n", theSelectedBand);

            //-- Find Amplifiers that are available for specified Rig. 
            string myAmps;
            // With no rig selected, the full "ALL" entry of the Amplifiers section is used.
            if (theSelectedRig.Length > 0)
                myAmps = DRADAVAN.Globals.ConfigFile.GetParameter("RigAmplifiers", theSelectedRig);
            else
                myAmps = DRADAVAN.Globals.ConfigFile.GetParameter("Amplifiers", "ALL");
            if (myAmps.Length <= 0)
                myAmps = DRADAVAN.Globals.ConfigFile.GetParameter("Amplifiers", "ALL");

            // Clean up Configuration Parameter Value ... remove extraneous characters
            myAmps = myAmps.Trim('[', ']', ' ');
            // Splitting and trimming here let the band entries match the rig entries exactly
            // below.
            string[] myAmpList = myAmps.Split(',');
            for (int i = myAmpList.GetLowerBound(0); i <= myAmpList.GetUpperBound(0); i++) myAmpList[i] = myAmpList[i].Trim();
            theResult += string.Format("Amplifier List for Rig=\"{0}\" is \"{1}\"\r\n", theSelectedRig, myAmps);

            //-- Find Amplifiers that are available for given Band. 
            string myBandAmps;
            if (theSelectedBand.Length > 0)
                myBandAmps = DRADAVAN.Globals.ConfigFile.GetParameter("BandAmplifiers", theSelectedBand);
            else
                myBandAmps = DRADAVAN.Globals.ConfigFile.GetParameter("Amplifiers", "ALL");
            if (myBandAmps.Length <= 0)
                myBandAmps = DRADAVAN.Globals.ConfigFile.GetParameter("Amplifiers", "ALL");

            // Clean up Configuration Parameter Value ... remove extraneous characters
            myBandAmps = myBandAmps.Trim('[', ']', ' ');
            string[] myBandAmpList = myBandAmps.Split(',');
            for (int i = myBandAmpList.GetLowerBound(0); i <= myBandAmpList.GetUpperBound(0); i++) myBandAmpList[i] = myBandAmpList[i].Trim();
            theResult += string.Format("Amplifier List for Band=\"{0}\" is \"{1}\"\r\n", theSelectedBand, myBandAmps);

            //-- Find Amplifiers that are on both the Rig and Band Lists
            ArrayList myCommonAmpArrayList = new ArrayList();
            // The order again comes from the band list, and only names found on both lists appear.
            foreach (string myCheckString in myBandAmpList)
            {
                if (myAmpList.Contains(myCheckString)) // See if Amp is on Rig List ...
                {
                    myCommonAmpArrayList.Add(myCheckString);
                }
            }

            //-- Fill List
            CB_SelectAmp.Items.Clear();
            // The first item is left blank, so SaveStationConfiguration can store an empty
            // amplifier.
            CB_SelectAmp.Items.Add("");

            // Re-populate List Box.
            foreach (string myItem in myCommonAmpArrayList)
            {
                CB_SelectAmp.Items.Add(myItem);
                theResult += string.Format("Amplifier Added = \"{0}\"\r\n", myItem);
            }

        }

        //--------------------------------------------------
        private DatabaseError EditDataSet(ref string theResult, ref DataSet theDataSet)
        //--------------------------------------------------
        {
            // Verify log file selected ...
            if (this.m_DataSet == null)
            {
                // The message asks the user to select and load a database first, because the
                // layout steps below need the loaded m_DataSet.
                theResult += "Error!\r\nDo the Following:\r\n 1) Select DB\r\n 2) Adapter/Load DB to DataSet\r\n";
                return DatabaseError.DataSetError;
            }

            //-- Hide Message Box in Upper Left Corner
            T_Display.SendToBack();
            // T_Display's position is the origin from which the generated navigator groups and
            // grid are stacked.
            Point myLocation = T_Display.Location;

            //-- Get Set Up ... 
            Size myDeltaSize = this.ShowNavigatorGroups(ref theResult, ref m_DataSet, myLocation);
            // Point plus Size moves the origin by both offsets, so the grid starts after the
            // navigator groups.
            myLocation += myDeltaSize;

            //--- Create DataGrid
            myDeltaSize = this.ShowDataGrid(ref theResult, ref m_DataSet, myLocation);
            // The grid's size is added the same way, so anything placed later starts after the
            // grid.
            myLocation += myDeltaSize;

            // Bind the various Controls to the appropriate Field of the DataSet  ...
            this.BindDatabaseContent(ref theResult, ref theDataSet);

            //--- Assign Navigation Bar to DataSet ...
            BN_QSO.BindingSource  = m_BindingSource;
            // The navigator is tied to the primary binding source, which ShowNavigatorGroups
            // created for table 0.
            BN_QSO.MouseDoubleClick += new MouseEventHandler(this.BindingNavigator_DoubleClickEventHandler);

            // Attach a Event Handler to the BindingSource
            m_BindingSource.PositionChanged += new System.EventHandler(this.BindingSource_PositionChanged_EventHandler);

            // Report Success
            return DatabaseError.OK;
        }


        ///---------------------------------------------------
        private Size ShowNavigatorGroups(ref string theResult, ref DataSet theDataSet, Point theLocation)
        //--------------------------------------------------
        {
            //--- Create Binding Navigators for Each Table Contained in the Dataset
            int myTop    = T_Display.Top + 2;
            // Creates one BindingSource per table and makes table 0's source the primary
            // m_BindingSource; only when there are several tables does it also draw a name, column
            // headers, values and a navigator for each. It then puts T_Display back at its
            // starting top and resizes the form to 100 pixels below T_Display.
            m_BindingNavigatorList = new ArrayList();

            // The running total of part sizes, returned so the caller can offset the next control.
            Size myDeltaSize = new Size(0, 0);
            Point myLocation = theLocation;

            // Cleared first, so an empty DataSet leaves no primary source from an earlier call.
            m_BindingSource = null;
            // Table order matters: BindDatabaseContent reads m_BindingNavigatorList by the same
            // index i.
            for (int i = 0; i < theDataSet.Tables.Count; i++)
            {
                // Get the Data 
                DataTable theTable = theDataSet.Tables[i];
                BindingSource myBindingSource = new BindingSource();
                myBindingSource.DataSource = theTable;
                // Print_QSL and the navigator bar both use this primary source.
                if (i == 0) m_BindingSource = myBindingSource; // Set [0] As Primary ...

                //-- Show in GUI, if more than one Table 
                if (theDataSet.Tables.Count > 1)
                {
                    // Each part is placed at the running location and then moves it by its own
                    // size; parts of (0,20) and (0,30) give a total of (0,50).
                    Size myPartSize = this.ShowTableName(ref theResult, ref theTable, myLocation);
                    myDeltaSize += myPartSize;
                    myLocation += myPartSize;
                    myPartSize = this.ShowTableColumnNames(ref theResult, ref theTable, myLocation);
                    myDeltaSize += myPartSize;
                    myLocation += myPartSize;
                    myPartSize = this.ShowTableColumnValues(ref theResult, ref theTable, ref myBindingSource, myLocation);
                    myDeltaSize += myPartSize;
                    myLocation += myPartSize;
                    myPartSize = this.CreateTableNavigator(ref theResult, ref myBindingSource, myLocation);
                    myDeltaSize += myPartSize;
                    myLocation += myPartSize;
                }
            }

            // Alway Restore Original Location
            T_Display.Location = new Point(T_Display.Location.X, myTop);

            // Set the Form Size to a resonable Location for the contents ...
            this.Size = new Size(this.Size.Width + 20, this.T_Display.Location.Y + this.T_Display.Size.Height + 100);

            //-- Always Return the Delta Size ...
            return myDeltaSize;
        }

        //--------------------------------------------------------------------
        private void BindDatabaseContent(ref string theResult, ref DataSet theDataSet)
        //--------------------------------------------------------------------
        {
            //-- Bind each Data to its Computer Display Named Associate

            //-- Get each Table
            for (int i = 0; i < theDataSet.Tables.Count; i++)
            {
                // For each column, controls named after it, or after it with "_1" or "_2", on the
                // form or on any page of TAB_Control, are bound to its Text.
                DataTable theTable  = theDataSet.Tables[i];
                BindingSource theSource;
                // With several tables, each table binds through its own navigator's source at the
                // same index.
                if (theDataSet.Tables.Count > 1)
                {
                    // The cast assumes entry i is a BindingNavigator for table i.
                    BindingNavigator myBindingNavigator = (BindingNavigator)this.m_BindingNavigatorList[i];
                    theSource = myBindingNavigator.BindingSource;
                }
                else
                {
                    // With one table, no navigators were created, so the primary source is used.
                    theSource = m_BindingSource; 
                }
                Binding theBinding;

                //-- Do Each Column
                for (int j = 0; j < theTable.Columns.Count; j++)
                {
                    // Get Column Field Name 
                    string theCurrentColumnName = theTable.Columns[j].ColumnName;

                    //--- Do First Instance ...
                    if (this.Controls.ContainsKey(theCurrentColumnName))
                    {
                        // Columns whose name contains "TIME" bind with formatting off, and all
                        // others with formatting on.
                        if(theCurrentColumnName.Contains("TIME"))
                            theBinding = new Binding("Text", theSource, theCurrentColumnName, false);
                        else
                            theBinding = new Binding("Text", theSource, theCurrentColumnName, true);

                        // Column "COL_CALL" binds a control named COL_CALL directly on the form;
                        // the loop below also checks each tab page.
                        this.Controls[theCurrentColumnName].DataBindings.Add(theBinding);
                    }

                    //--- Look Under Page Control for Fields ...
                    foreach(Control theControl in this.Controls["TAB_Control"].Controls)
                    { 
                        // Each child of TAB_Control is searched one level deep, so a field nested
                        // inside another container on the page is not found.
                        if (theControl.Controls.ContainsKey(theCurrentColumnName))
                        {
                            if(theCurrentColumnName.Contains("TIME"))
                                theBinding = new Binding("Text", theSource, theCurrentColumnName, false);
                            else
                                theBinding = new Binding("Text", theSource, theCurrentColumnName, true);

                            theControl.Controls[theCurrentColumnName].DataBindings.Add(theBinding);
                        }
                    }

                    //--- Do Second and Third Instance ...
                    for (int i1 = 1; i1 <= 2; i1++)
                    {
                        // Column "COL_CALL" gives the names COL_CALL_1 and COL_CALL_2, so up to
                        // two extra copies of each field can show the same value.
                        string theName =  string.Format("{0}_{1}", theCurrentColumnName, i1);

                        // The copies get their own Binding objects with the same TIME rule as the
                        // first instance.
                        if (this.Controls.ContainsKey(theName))
                        {
                            if(theCurrentColumnName.Contains("TIME"))
                                theBinding = new Binding("Text", theSource, theCurrentColumnName, false);
                            else
                                theBinding = new Binding("Text", theSource, theCurrentColumnName, true);

                            this.Controls[theName].DataBindings.Add(theBinding);
                        }

                        //--- Look Under Page Control for Fields ...
                        foreach(Control theControl in this.Controls["TAB_Control"].Controls)
                        { 
                            if (theControl.Controls.ContainsKey(theName))
                            {
                                if(theCurrentColumnName.Contains("TIME"))
                                    theBinding = new Binding("Text", theSource, theCurrentColumnName, false);
                                else
                                    theBinding = new Binding("Text", theSource, theCurrentColumnName, true);

                                theControl.Controls[theName].DataBindings.Add(theBinding);
                            }
                        }
                    }
                }
                // An emptied field is stored as no value, which a number or date column also takes.
                foreach (Binding myBinding in this.BindingContext[theSource].Bindings)
                {
                    // A Parse handler is added to every binding managed for this source.
                    myBinding.Parse += (s, e) => { if ("".Equals(e.Value)) e.Value = DBNull.Value; };
                    // Mono refreshes no other field of a column when one writes it, so the copies of a
                    // field show its text as it changes; and a field on a tab page never shown gets its
                    // window here, without which Mono's binding writes nothing.
                    Control myField = myBinding.Control;
                    // For each pair of bindings on the same column, this copies text from one
                    // control to the other whenever it changes, in both directions.
                    foreach (Binding myCopy in this.BindingContext[theSource].Bindings)
                        if (myCopy != myBinding && myCopy.BindingMemberInfo.BindingField == myBinding.BindingMemberInfo.BindingField)
                            myField.TextChanged += (s, e) => myCopy.Control.Text = myField.Text;
                    if (!myField.IsHandleCreated) myField.Handle.ToString();
                }
            }
        }
    } // EOF Class
} // EOF Namespace
