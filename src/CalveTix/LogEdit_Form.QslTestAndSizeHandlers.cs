using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Net.Sockets;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using DRADAVAN;

namespace CalveTix {
    // ############################################################################
    public partial class LogEdit_Form : DRADAVAN.BasicApp {
        #region Click Handlers
        // ################################################################################
        private void B_Clear_LOTW_Click(object sender, EventArgs e) {
            // Process the Click Event
            DisplayFunction("Clear LoTW QSL Info from QSL Tab");
            // All five LoTW fields are blanked together so no partial confirmation remains on the
            // QSL tab.
            this.COL_LOTW_QSLRDATE.Text = "";
            this.COL_LOTW_QSLSDATE.Text = "";
            this.COL_LOTW_QSL_RCVD.Text = "";
            this.COL_LOTW_QSL_SENT.Text = "";
            this.COL_LOTW_STATUS.Text = "";
            // Exit Normally
            DisplayStatusError();
        }

        private void B_Queue_EQSL_Click(object sender, EventArgs e) {
            // Process the Click Event
            DisplayFunction("Queue eQSL Upload from QSL Tab");
            // "Q" in the sent field marks the contact as queued for eQSL upload. Dates and status
            // are left as they are.
            this.COL_EQSL_QSL_SENT.Text = "Q";
            // Exit Normally
            DisplayStatusError();
        }

        private void B_Clear_EQSL_Click(object sender, EventArgs e) {
            // Process the Click Event
            DisplayFunction("Clear eQSL QSL Info from QSL Tab");
            this.COL_EQSL_QSLRDATE.Text = "";
            this.COL_EQSL_QSLSDATE.Text = "";
            this.COL_EQSL_QSL_RCVD.Text = "";
            this.COL_EQSL_QSL_SENT.Text = "";
            this.COL_EQSL_STATUS.Text = "";
            // Exit Normally
            DisplayStatusError();
        }

        private void B_Send_Click(object sender, EventArgs e) {
            // Process the Click Event
            DisplayFunction("Test Send");
            TestSend();
            // Exit Normally
            DisplayStatusError();
        }

        private void B_Test01_Click(object sender, EventArgs e) {
            // Process a Test01
            DisplayFunction("Test01 - Show Primary Keys");
            string Status = "";
            ShowPrimaryKeys(ref Status);
            DisplayStatusError();
        }

        private void B_Test02_Click(object sender, EventArgs e) {
            // Process a Test02
            DisplayFunction("Test02");
            string Status = "";
            Test02(ref Status);
            DisplayStatusError();
        }

        private void B_Test03_Click(object sender, EventArgs e) {
            // Process a Test03
            DisplayFunction("Test03 - Find Filename in TestData");
            string FileName = T_TestData.Text;
            string Dir = "";
            string Dir1 = "";
            string Dir2 = "";
            // Only the file name is given; all three directory arguments are empty.
            string s = Globals.FindFile(FileName, Dir, Dir1, Dir2);
            T_Display.Text = string.Format("Filename={0}, FullPath={1}", FileName, s);
            DisplayStatusError();
        }

        private void B_Test04_Click(object sender, EventArgs e) {
            // Process a Test04
            DisplayFunction("Test04 - Test of Insert / Delete Sections");
            Globals.ConfigFile.SetParameter("Sec1", "Parm1", "Value1");
            Globals.ConfigFile.SetParameter("Sec1", "Parm2", "Value2");
            Globals.ConfigFile.SetParameter("Sec2", "Parm3", "Value3");
            Globals.ConfigFile.SetParameter("Sec2", "Parm4", "Value4");
            // This test is labelled insert/delete. These calls pass an empty parameter name and
            // value for the two sections created above.
            Globals.ConfigFile.SetParameter("Sec1", "", "");
            Globals.ConfigFile.SetParameter("Sec2", "", "");
            DisplayStatusError();
        }

        private void B_TestProc_Click(object sender, EventArgs e) {
            // Process a Test find Process
            DisplayFunction("Test Find Process");
            Process P = Ctrl.FindProcessByExecutableName(T_TestData.Text, 0);
            if (P != null)
                T_Display.Text = "Process Found";
            else
                T_Display.Text = "Process NOT Found";
            DisplayStatusError();
        }

        private void B_TestDXCC_Click(object sender, EventArgs e) {
            DisplayFunction("Test DXCC Database");
            string Function = "";
            string Status = "";
            TestDXCC(ref Function, ref Status);
            // TestDXCC fills in Function and Status, which are shown in place of the defaults.
            DisplayStatusError(Function, Status);
        }

        private void B_TestCall_Click(object sender, EventArgs e) {
            DisplayFunction("Test Call");
            string C = T_TestData.Text;                                                      // Get Callsign
            string dn = Globals.ConfigFile.GetParameter("Files", "DXCC_Database");           // Get DXCC Location
            // The directory and file name are joined with no separator, so ConfigFileDirectory
            // must end with one.
            string fn = Globals.ConfigFileDirectory + dn;                                    // Load the Work Structure
            string Temp = string.Format("Search List for Callsign={0}\r\n",C);
            ArrayList A = LocationManager.GetCallsignPrefixList(fn, C);
            int i = 0;
            // i is declared outside the loop so that, after the loop, it equals A.Count for the
            // summary line. An empty list reports 0 items.
            for (; i < A.Count; i++) {
                Temp += string.Format("Item[{0}]={1}\r\n", i, A[i]);
            }
            Temp += string.Format("End of List, {0} Items\r\n",i);
            T_Display.Text = Temp;
            DisplayStatusError();
        }

        private void B_TestCamelCase_Click(object sender, EventArgs e) {
            DisplayFunction("Test Camel Case");
            string Input = T_TestData.Text;                                                  // Get Input Text
            string Output = Conv.CamelCase(Input);
            T_Display.Text = "Test of Camel Case Conversion\r\n";
            T_Display.Text += string.Format("Input={0}\r\n",Input);
            T_Display.Text += string.Format("Output={0}\r\n", Output);
            DisplayStatusError();
        }

        private void B_N1MM_QSO_Click(object sender, EventArgs e) {
            DisplayFunction("Simulate Logging N1MM QSO");
            // A packet is sent only in open mode. Otherwise nothing is sent, but the status is
            // still shown.
            if (m_OPEN_Mode) {
                // Extract the Fields from the selected row
                int ID = System.Convert.ToInt32(BN_QSO_PositionItem.Text);
                DataTable T = m_DataSet.Tables[0];
                DataRow R = T.Rows[ID - 1];
                // Generate the XML to be sent
                XmlDocument XMLDoc = XML.XML_CreateDocument("contactinfo", "");
                Encode_N1MM_QSO(ref XMLDoc);
                // The whole document, including the contactinfo root filled in by Encode_N1MM_QSO,
                // goes out as one UDP packet string.
                string XMLText = XMLDoc.OuterXml;
                // Send the Packet
                m_N1MM_UDP_XMTR.Send(XMLText);
            }
            DisplayStatusError();
        }


        // ################################################################################
        // Displays the type names resolved from the type name entered in the test data
        // box, followed by the type names obtained for a Button control.
        private void B_TestTypeString_Click(object sender, EventArgs e) {
            DisplayFunction("Simulate Logging N1MM QSO");
            String S = T_TestData.Text;
            T_Display.Text = "";
            T_Display.Text += string.Format("Control Type Name = {0}\r\n", S);
            try {
                // Type.GetType returns null for a name it cannot resolve, such as a type outside
                // mscorlib given without an assembly-qualified name. Reading FullName from null
                // throws, and the catch below reports it.
                string CtrlFullName = Type.GetType(S).FullName;
                string CtrlShortName = Type.GetType(S).Name;
                string CTrlNameSpace = Type.GetType(S).Namespace;
                T_Display.Text += string.Format("Control FullName = {0}, ShortName = {1}, NameSpace = {2}\r\n", CtrlFullName, CtrlShortName, CTrlNameSpace);
            } catch {
                T_Display.Text += string.Format("Unable to Create Type for Control Type = {0}\r\n", S);
            }
            Button B1 = new Button();
            Type B2 = B1.GetType();
            string BtoString = B1.GetType().ToString();
            string BFullName = B2.GetType().FullName;
            string BShortName = B2.GetType().Name;
            T_Display.Text += string.Format("TypeName for Button is = {0}, Type ToString = {1}, ShortName = {2}\r\n", BFullName, BtoString, BShortName);

            DisplayStatusError();
        }
        #endregion

        #region Housekeeping Functions
        // #########################################################################
        // When the Form is Closed, it is a good ideal to do a number of things
        // First, save the form configuration
        // Second, do a system shut down
        private void LogEdit_Form_FormClosing(object sender, FormClosingEventArgs e) {
            // The form configuration is saved first, while the form is still fully intact, and
            // only then are the timers and the UDP link stopped.
            LogEdit_Form_Save_Config();
            SystemShutdown();
        }

        private void SystemShutdown() {
            // make sure that all methods are cleaned up
            // Further, any Processes using *.dlls must be released
            TMR_FLDIGI_Polling.Enabled = false;
            // Polling is stopped before the UDP CAT link is disabled, so no further polling is
            // scheduled against it.
            TMR_DisplayPolling.Enabled = false;
            Enable_UDP_CAT(false);
        }
        #endregion
        
        #region Form Size Handling
        // ########################################################################
        // This routine is called when the Sizing Thumbwheel is changed.  It loads
        // the new size setting from the ini file. 
        private void TW_SIZE_ValueChanged(Object sender, EventArgs e) {
            string ModuleParams = "";
            string Function = "";
            string FunctionParams = "";
            Function = "Change Screen Size";
            DisplayFunction(Function);
            // The size for the new wheel value is read back from the ini file and applied straight
            // away.
            LoadConfig_FormLocationAndSize();
            DisplayStatusError(FunctionParams, ModuleParams);
        }

        // ########################################################################
        // Save the current form location and size to the ini file
        private void B_SIZE_Click(object sender, EventArgs e) {
            SaveConfig_FormLocationAndSize();
        }

        #endregion

        #region Overridden Dispose to help with manual Dispose implementations

        protected override void Dispose(bool disposing) {
            // The designer components container is released only on an explicit dispose, not
            // during finalization.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #endregion

        #region Mouse Right-Click Handlers for Thumbwheel and Scroll Bar Enable
        // ##################################################################
        // This handler is invoked when the Thumbwheel is Mouse Right-Clicked.
        // The idea of this code is to change the maximum size of the thumbwheel
        // setting to 1 more than the current position, and save that new bin
        // count in the ini file.  Right-clicking again returns the thumbwheel
        // to selecting the current size.  Note, there is a separate handler that
        // processes the thumbwheel normal operation

        private void TW_SIZE_MouseUp(object sender, MouseEventArgs e) {
            // Bail if user used the Left or Center Button
            string Function = "";
            string ModuleParams = "";
            string FunctionParams = "";
            if (e.Button == MouseButtons.Right) {
                // The fore colour doubles as the mode flag. ControlText means the wheel selects a
                // size, and red means it sets the number of sizes. Any other code that recolours
                // TW_SIZE changes which branch a right-click takes.
                if (TW_SIZE.ForeColor == SystemColors.ControlText) {
                    TW_SIZE.ForeColor = Color.Red;
                    TW_SIZE.BackColor = SystemColors.Control;
                    // In count mode the wheel's top value becomes one more than the current
                    // position and is selected at once. For example, at position 3 the Maximum
                    // becomes 4, the Value becomes 4, and "4" is saved as the number of form
                    // sizes.
                    TW_SIZE.Maximum = TW_SIZE.Value + 1;
                    TW_SIZE.Value = TW_SIZE.Maximum;
                    Globals.ConfigFile.SetParameter(C_DisplaySection, C_Sizes, TW_SIZE.Value.ToString(), "Maximum Number of Form Sizes");
                    Function = "Change Thumbwheel to Set Number of Sizes";
                    DisplayFunction(Function);
                } else {
                    Function = "Change Thumbwheel to Select Current Size";
                    DisplayFunction(Function);
                    TW_SIZE.ForeColor = SystemColors.ControlText;
                    TW_SIZE.BackColor = SystemColors.Control;
                    // Leaving count mode reloads location and size from the ini file for the
                    // current wheel value, so the form snaps back to a stored size.
                    LoadConfig_FormLocationAndSize();
                }
                DisplayStatusError(FunctionParams, ModuleParams);
            }
        }

        // ######################################################################
        // This function is intended to toggle the form between scrolling and not
        // scrolling as defined by the Autoscroll property.  If you 
        // don't need this capability, this code can be removed to save space.
        // ######################################################################
        private void B_SIZE_MouseUp(object sender, MouseEventArgs e) {
            // Bail if user used the Left or Center Button
            string Function = "";
            string ModuleParams = "";
            string FunctionParams = "";
            if (e.Button == MouseButtons.Right) {
                if (AutoScroll == true) {
                    AutoScroll = false;
                    Function = "Toggle Scroll Bars OFF";
                    Size PanelSize;
                    PanelSize = this.Size;
                    // The scroll bar allowance is taken off the width first and applied, then off
                    // the height and applied again. For example, 800x600 with 17-pixel bars gives
                    // 783x600 and then 783x583.
                    PanelSize.Width -= SystemInformation.VerticalScrollBarWidth;
                    Size = PanelSize;
                    PanelSize.Height -= SystemInformation.HorizontalScrollBarHeight;
                    Size = PanelSize;
                    // The adjusted size is saved so the ini file matches the scroll setting that
                    // is now in force.
                    SaveConfig_FormSize();
                } else {
                    AutoScroll = true;
                    Function = "Toggle Scroll Bars ON";
                    Size PanelSize;
                    PanelSize = this.Size;
                    // This mirrors the OFF branch. Toggling twice returns the form to its starting
                    // size as long as the system scroll bar sizes have not changed in between.
                    PanelSize.Width += SystemInformation.VerticalScrollBarWidth;
                    Size = PanelSize;
                    PanelSize.Height += SystemInformation.HorizontalScrollBarHeight;
                    Size = PanelSize;
                    SaveConfig_FormSize();
                }
            }
            // This runs on every mouse button. For a left or middle click, Function is still empty
            // here.
            DisplayFunction(Function);
            DisplayStatusError(FunctionParams, ModuleParams);
        }
        #endregion

    }
}
