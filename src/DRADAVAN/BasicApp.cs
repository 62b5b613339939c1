/*
 * Extends BasicForm into a main application window in which every menu click goes through a
 * private handler to a public virtual method, so a subclass supplies behaviour by overriding that
 * method. The base versions either report "NOT Implemented" or act on Globals.ConfigFile and
 * Globals.HelpFile. Each action first names itself through DisplayFunction, then passes a
 * two-element string array to DisplayStatusError; the code puts outcome messages in element 0 and
 * failure texts in element 1. The config items back up, reset, export and import the
 * configuration, and the reset and import paths raise m_Application_Restart. Right-clicking the
 * Help menu switches the window between normal mode and context-help mode.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DRADAVAN {
    public partial class BasicApp : BasicForm {
        // EDIT: Items To Add To Help Context Sensitivity
        private string[] myIncludedControlTypeNames = {
            "MenuStrip",
            "ContextMenuStrip",
            "StatusStrip",
            "ToolStrip",
            "ToolStripContainer",
            "Form",
            "Button",
            "CheckBox",
            "RadioButton",
            "ListBox",
            "ComboBox",
            "CheckedListBox",
            "TextBox",
            "RichTextBox",
            "Label",
            "NumricUpDown",
            "ListView",
            "GroupBox",
            "TabControl",
            "ProgressBar",
            "DataGridView"
        };
        // EDIT: Items To Add To Help Context Sensitivity
        private string[] myIncludeControlNames = {
            "BasicApp",
            "MS_MainMenu",
            "MI_MainMenu_File",
            "MI_MainMenu_Edit",
            "MI_MainMenu_Tools",
            "MI_MainMenu_Help"
        };
        /// <summary>
        /// Set to true by the reset-config and import paths once they have changed the
        /// configuration, and no path in this class sets it back to false. It is public, so code
        /// outside the form can read it.
        /// </summary>
        public bool m_Application_Restart = false;

        /// <summary>
        /// InitializeComponent has to run first so the menu items exist; Initialize_Application
        /// currently has an empty body.
        /// </summary>
        public BasicApp() {
            InitializeComponent();
            Initialize_Application();
        }
        protected void Initialize() {
            Initialize_Base();
        }
        /// <summary>
        /// Runs the base initialisation first and then builds the window title. If the Display/ID
        /// parameter is "Lab1", the title becomes "Lab1 - " plus the config info. If that parameter
        /// is empty, the info is appended to the existing title, giving for example "Basic App Form
        /// - " plus the info. Any nonzero ParentDirectoryLevel then adds " =DEBUG=".
        /// </summary>
        protected void Initialize_Base() {
            string txt = "";
            base.Initialize_Base();
            txt = Globals.ConfigFile.GetParameter("Display", "ID");
            if (txt.Length > 0) {
                this.Text = txt + " - " + APP.GetApplicationConfigInfo();
            }
            else {
                this.Text += " - " + APP.GetApplicationConfigInfo();
            }
            if (DRADAVAN.Globals.ParentDirectoryLevel != 0) Text += " =DEBUG=";
        }
        //
        //
        //
        private void Initialize_Application() {
        }
        //
        //
        //
        public void ActivateContextHelp(
            Form theForm, string theTag = "STD") {
            // Passes the control-type and control-name lists declared at the top of the class, the
            // two help callbacks and the tag (default "STD"). The null fills the argument slot
            // between the name list and the tag.
            HTML_HelpFile.SetupContextHelp(
                theForm,
                ControlHelpRequested,
                ControlHelpNotRequested,
                this.myIncludedControlTypeNames,
                this.myIncludeControlNames,
                null,
                theTag);
        }
        //
        //
        //
        protected void ResetControls() {
            // Removes the current controls, runs the base reset, then calls InitializeComponent.
            // That call creates new menu objects and adds them to the emptied Controls collection.
            this.Controls.Clear();
            base.ResetControls();
            InitializeComponent();
        }
        //
        //
        //
        private void BasicApp_Load(object sender, EventArgs e) {
            // The designer turns HelpButton on, so Load turns it off again. The window therefore
            // starts with context help off, with the same settings as the off branch of
            // ToggleContextHelp.
            HelpButton = false;
            MaximizeBox = true;
            MinimizeBox = true;
            MI_MainMenu_Help.Checked = false;
        }
        //
        //
        // Function Not Implemented - RED
        //
        private void NotImplemented(string theFunction) {
            // Shared fallback for the menu methods that have no base behaviour: it shows the
            // method name as the current function and puts "NOT Implemented" in the status slot,
            // leaving the error slot empty.
            DisplayFunction(theFunction, null);
            string[] st = new string[2] { "", "" };
            st[0] = "NOT Implemented";
            DisplayStatusError(st);
        }
        //
        // Show Help
        //
        //
        // Menu File
        //
        private void newToolStripMenuItem_Click(object sender, EventArgs e) {
            MainMenu_File_New();
        }
        /// <summary>
        /// Every menu item follows this pattern: a private Click handler does nothing but call a
        /// public virtual method, so overriding the virtual changes the action without touching the
        /// designer wiring.
        /// </summary>
        public virtual void MainMenu_File_New() {
            NotImplemented("MainMenu_File_New()");
        }
        // New /////////////////////////////////////////////////////////////////////////
        private void openToolStripMenuItem_Click(object sender, EventArgs e) {
            MainMenu_File_Open();
        }
        public virtual void MainMenu_File_Open() {
            NotImplemented("MainMenu_File_Open()");
        }
        // Open ////////////////////////////////////////////////////////////////////////
        private void saveToolStripMenuItem_Click(object sender, EventArgs e) {
            MainMenu_File_Save();
        }
        public virtual void MainMenu_File_Save() {
            NotImplemented("MainMenu_File_Save()");
        }
        // Save ////////////////////////////////////////////////////////////////////////
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e) {
            MainMenu_File_SaveAs();
        }
        public virtual void MainMenu_File_SaveAs() {
            NotImplemented("MainMenu_File_SaveAs()");
        }
        // Save As /////////////////////////////////////////////////////////////////////
        private void printToolStripMenuItem_Click(object sender, EventArgs e) {
            MainMenu_File_Print();
        }
        public virtual void MainMenu_File_Print() {
            NotImplemented("MainMenu_File_Print()");
        }
        // Print ///////////////////////////////////////////////////////////////////////
        private void printPreviewToolStripMenuItem_Click(object sender, EventArgs e) {
            MainMenu_File_PrintPreview();
        }
        public virtual void MainMenu_File_PrintPreview() {
            NotImplemented("MainMenu_File_PrintPreview()");
        }
        // Print Preview ///////////////////////////////////////////////////////////////
        private void exitToolStripMenuItem_Click(object sender, EventArgs e) {
            MainMenu_File_Exit();
        }
        public virtual void MainMenu_File_Exit() {
            // Exit is the only File item with a working base action; it ends the application's
            // message loops directly.
            Application.Exit();
        }
        // Exit ////////////////////////////////////////////////////////////////////////
        //
        // Menu Edit
        //
        private void undoToolStripMenuItem_Click(object sender, EventArgs e) {
            MainMenu_Edit_Undo();
        }
        public virtual void MainMenu_Edit_Undo() {
            NotImplemented("MainMenu_Edit_Undo()");
        }
        // Undo ////////////////////////////////////////////////////////////////////////
        private void redoToolStripMenuItem_Click(object sender, EventArgs e) {
            MainMenu_Edit_Redo();
        }
        public virtual void MainMenu_Edit_Redo() {
            NotImplemented("MainMenu_Edit_Redo()");
        }
        // Redo ////////////////////////////////////////////////////////////////////////
        private void cutToolStripMenuItem_Click(object sender, EventArgs e) {
            MainMenu_Edit_Cut();
        }
        public virtual void MainMenu_Edit_Cut() {
            NotImplemented("MainMenu_Edit_Cut()");
        }
        // Cut /////////////////////////////////////////////////////////////////////////
        private void copyToolStripMenuItem_Click(object sender, EventArgs e) {
            // Copy, Paste and Select All forward sender and e to their virtual methods, while the
            // other items pass nothing. An override has to keep this signature.
            MainMenu_Edit_Copy(sender, e);
        }
        public virtual void MainMenu_Edit_Copy(object sender, EventArgs e) {
            NotImplemented("MainMenu_Edit_Copy()");
        }
        // Copy ////////////////////////////////////////////////////////////////////////
        private void pasteToolStripMenuItem_Click(object sender, EventArgs e) {
            MainMenu_Edit_Paste(sender, e);
        }
        public virtual void MainMenu_Edit_Paste(object sender, EventArgs e) {
            NotImplemented("MainMenu_Edit_Paste()");
        }
        // Paste ///////////////////////////////////////////////////////////////////////
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e) {
            MainMenu_Edit_SelectAll(sender, e);
        }
        public virtual void MainMenu_Edit_SelectAll(object sender, EventArgs e) {
            NotImplemented("MainMenu_Edit_SelectAll()");
        }
        // Select All //////////////////////////////////////////////////////////////////
        //
        // Menu Tools
        //
        private void customizeToolStripMenuItem_Click(object sender, EventArgs e) {
            // The Tools menu's Customize and Options items route to MainMenu_Edit_Customize and
            // MainMenu_Edit_Options, so those are the methods a subclass overrides for them.
            MainMenu_Edit_Customize();
        }
        public virtual void MainMenu_Edit_Customize() {
            NotImplemented("MainMenu_Edit_Customize()");
        }
        // Customize ///////////////////////////////////////////////////////////////////
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e) {
            MainMenu_Edit_Options();
        }
        public virtual void MainMenu_Edit_Options() {
            NotImplemented("MainMenu_Edit_Options()");
        }
        // Options /////////////////////////////////////////////////////////////////////
        private void editConfigFileToolStripMenuItem_Click(object sender, EventArgs e) {
            MainMenu_Tools_EditConfigFile();
        }
        public virtual void MainMenu_Tools_EditConfigFile() {
            DisplayFunction("EDIT Configuration File", null);
            string[] st = new string[2] {
                "",
                ""
            };
            // A nonzero result from Edit puts the editor-fallback message in the status slot. When
            // the result is 0, both slots stay empty.
            int r = Globals.ConfigFile.Edit("");    // Okay To Not Wait For Notepad To Close
            if (r != 0) {
                st[0] = "Specified Editor Not Available,Using Default";
            }
            DisplayStatusError(st);
        }
        //
        private void MI_MainMenu_Tools_EditConfigSection_Click(object sender, EventArgs e) {
            MainMenu_Tools_EditConfigSection();
        }
        /// <summary>
        /// Opens the section picker as a modeless form and gives it this window, its location and
        /// the Globals object. Show returns at once, so the empty status below is displayed before
        /// the user picks anything.
        /// </summary>
        public virtual void MainMenu_Tools_EditConfigSection() {
            DisplayFunction("EDIT Configuration File Section", null);
            string[] st = new string[2] { "", "" };
            string configFilenamePath = Globals.ConfigFile.ConfigFullpath;
            string configIniFilenamePath = configFilenamePath + ".ini";
            Config_Section_Select_Form f = new Config_Section_Select_Form();
            f.m_BasicApp = this;
            f.m_APP_Form_Location = this.Location;
            f.m_Globals = Globals;
            f.Show();
            DisplayStatusError(st);
        }
        // Edit Config File ////////////////////////////////////////////////////////////
        private void resetConfigFileToolStripMenuItem_Click(object sender, EventArgs e) {
            MainMenu_Tools_ResetConfigFile();
            // Raises the restart flag after the call, whatever the outcome, including when the
            // defaults file was missing.
            m_Application_Restart = true;
        }
        public virtual void MainMenu_Tools_ResetConfigFile() {
            DisplayFunction("RESET Configuration File", null);
            string[] st = new string[2] { "", "" };
            string configFilenamePath = Globals.ConfigFile.ConfigFullpath;
            string configIniFilenamePath = configFilenamePath + ".ini";
            //
            if (System.IO.File.Exists(configIniFilenamePath)) {
                Globals.ConfigFile.Backup();
                IniConfigFile o = new IniConfigFile(configIniFilenamePath);
                o.LoadBuffer();
                Globals.ConfigFile.Buffer = o.Buffer;
                Globals.ConfigFile.BufferIsDirty = true;
                Globals.ConfigFile.SaveBuffer();
                st[1] = "";
                m_Application_Restart = true;
            }
            else {
                // When the defaults file is missing, only the error slot is filled, for example
                // "app.ini.ini Does Not Exist". Nothing is backed up or written, and the method
                // does not raise the restart flag.
                st[1] = string.Format("{0} Does Not Exist", Path.GetFileName(configIniFilenamePath));
            }
            DisplayStatusError(st);
        }
        //
        //
        //
        //
        // Menu Help
        //
        private void topOfHelpToolStripMenuItem_Click(object sender, EventArgs e) {
            MainMenu_Help_TopOfHelp();
        }
        public virtual void MainMenu_Help_TopOfHelp() {
            DisplayFunction("Show Help: Top of Help", null);
            // The call without an argument opens the help file at its start; the other help items
            // pass a topic name. The integer result goes straight to DisplayHelpError.
            int r = Globals.HelpFile.DisplayHelp();
            DisplayHelpError(r);
        }
        // Top Of Help /////////////////////////////////////////////////////////////////
        private void contentsToolStripMenuItem_Click(object sender, EventArgs e) {
            MainMenu_Help_Contents();
        }
        public virtual void MainMenu_Help_Contents() {
            DisplayFunction("Show Help: Contents", null);
            int r = Globals.HelpFile.DisplayHelp("Contents");
            DisplayHelpError(r);
        }
        // Contents ////////////////////////////////////////////////////////////////////
        private void indexToolStripMenuItem_Click(object sender, EventArgs e) {
            MainMenu_Help_Index();
        }
        public virtual void MainMenu_Help_Index() {
            int r = 0;
            DisplayFunction("Show Help: Index", null);
            r = Globals.HelpFile.DisplayHelp("Index");
            DisplayHelpError(r);
        }
        // Index ///////////////////////////////////////////////////////////////////////
        private void searchToolStripMenuItem_Click(object sender, EventArgs e) {
            MainMenu_Help_Search();
        }
        public virtual void MainMenu_Help_Search() {
            DisplayFunction("Show Help: Search", null);
            int r = Globals.HelpFile.DisplayHelp("Search");
            DisplayHelpError(r);
        }
        // Search //////////////////////////////////////////////////////////////////////
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e) {
            MainMenu_Help_About();
        }
        public virtual void MainMenu_Help_About() {
            int r = 0;
            DisplayFunction("Show Help: About", null);
            r = Globals.HelpFile.DisplayHelp("About");
            DisplayHelpError(r);
        }
        // About ///////////////////////////////////////////////////////////////////////
        //
        //
        //
        public virtual bool LoadConfig_ALL() {
            // Returns true without loading anything. Overrides replace it.
            bool r = true;
            return r;
        }
        //
        //
        public virtual bool SaveConfig_ALL() {
            // Returns true without saving anything. Export calls it before each backup, so an
            // override can write the current settings into the config first.
            bool r = true;
            return r;
        }
        //
        // ConfigFile Export
        //
        private void ConfigFile_Export(object sender, EventArgs e) {
            string displayFunctionText = "EXPORT Config File";
            string[] st = new string[2] { "", "" };
            //
            DisplayFunction(displayFunctionText, null);
            // The dialog starts in the config directory and adds "ini" when the typed name has no
            // extension; OverwritePrompt asks before replacing an existing file.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.AddExtension = true;
            saveFileDialog.CheckPathExists = true;
            saveFileDialog.CreatePrompt = false;
            saveFileDialog.DefaultExt = "ini";
            saveFileDialog.InitialDirectory = Globals.ConfigFileDirectory;
            saveFileDialog.OverwritePrompt = true;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.Title = "Enter EXPORT Configuration Filename (without filetype), Use CANCEL for Default Filename";
            saveFileDialog.ValidateNames = true;
            string filename;
            // Cancelling the file dialog does not end the export. It leads to a second prompt that
            // offers the default backup instead.
            DialogResult result = saveFileDialog.ShowDialog();
            if (result == DialogResult.OK) {
                // User selected a filename
                filename = saveFileDialog.FileName;  // Includes selected extension, so don't add it again
                // As in the default-name branch, SaveConfig_ALL is called first. The status line
                // stays empty.
                SaveConfig_ALL();
                // With a chosen name the backup goes to that path; the default branch calls Backup
                // with no argument.
                Globals.ConfigFile.Backup(filename);
            } else {
                // User cancelled, Use Default Name
                result = MessageBox.Show(
                    "RALRIRO CONTROL\r\nUse Default Filename?",
                    "Export Config File",
                    MessageBoxButtons.OKCancel);
                // An OKCancel box returns only OK or Cancel, so one of the two status messages is
                // always set here.
                switch (result) {
                    case DialogResult.OK:
                        SaveConfig_ALL();
                        Globals.ConfigFile.Backup();
                        st[0] = "Config File EXPORTED";
                        break;
                    case DialogResult.Cancel:
                        st[0] = "Config File NOT EXPORTED";
                        break;
                }
            }
            DisplayStatusError(st);
        }
        //
        private void ConfigFile_Import(object sender, EventArgs e) {
            string displayFunctionText = "IMPORT Config File";
            string[] st = new string[2] { "", "" };
            //
            DisplayFunction(displayFunctionText, null);
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.AddExtension = true;
            openFileDialog.CheckPathExists = true;
            openFileDialog.DefaultExt = "ini";
            openFileDialog.Filter = "Config File|*.ini";
            openFileDialog.InitialDirectory = Globals.ConfigFileDirectory;
            openFileDialog.RestoreDirectory = true;
            openFileDialog.Title = "Select Configuration Filename to IMPORT";
            openFileDialog.ValidateNames = true;
            DialogResult result = openFileDialog.ShowDialog();
            string filename;
            if (result == DialogResult.OK) {
                // User selected a filename
                filename = openFileDialog.FileName;  // Includes selected extension, so don't add it again
                // Refuses to import the file currently in use. The check is a plain string
                // comparison of the full paths.
                if (filename != Globals.ConfigFile.ConfigFullpath) {
                    IniConfigFile iniConfigFile = new IniConfigFile(filename);
                    ArrayList arraySections = iniConfigFile.GetSectionNames();
                    // Every section name read from the chosen file is handed to Import_Sections by
                    // reference. Its returned array replaces st, and then element 0 is overwritten
                    // with the success text, so only element 1 of the returned array reaches the
                    // status display.
                    st = IniConfigFile.Import_Sections(filename, ref arraySections);
                    m_Application_Restart = true;
                    st[0] = "Config File Sections IMPORTED";
                } else {
                    st[1] = "Cannot Import Current Config File";
                }
            } else {
                // Cancelling the open dialog imports nothing and leaves the restart flag
                // unchanged.
                st[0] = "Config File Sections NOT IMPORTED";
            }
            DisplayStatusError(st);
    }
        //
        //
        // Select Context Help On or Off
        //
        public void MI_MainMenu_Help_MouseUp(object sender, MouseEventArgs e) {
            // Only a right-button release toggles context help. A left release falls through to
            // the normal click handling, and other buttons are ignored.
            switch (e.Button) {
                case MouseButtons.Left:
                    break;
                case MouseButtons.Right:
                    ToggleContextHelp(sender, e);
                    break;
            }
            ;
        }
        private void ToggleContextHelp(object sender, MouseEventArgs e) {
            // WinForms shows the caption help button only when the maximize and minimize boxes are
            // both off. That is why the two boxes are switched against HelpButton in each branch.
            // Red on yellow with a check mark marks the Help menu while context help is on.
            if (HelpButton) {
                HelpButton = false;
                MaximizeBox = true;
                MinimizeBox = true;
                MI_MainMenu_Help.Checked = false;
                MI_MainMenu_Help.ForeColor = Color.Black;
                MI_MainMenu_Help.BackColor = SystemColors.Control;
            } else {
                HelpButton = true;
                MaximizeBox = false;
                MinimizeBox = false;
                MI_MainMenu_Help.Checked = true;
                MI_MainMenu_Help.ForeColor = Color.Red;
                MI_MainMenu_Help.BackColor = Color.Yellow;
            }
        }
        //
        //
        // Set Control Tags As 
        //
        public void InitializeControlTags(Form theForm, string theTag) {
            // Walks only the form's direct child controls, so nested children keep their own tags.
            // Menu items are not Controls, so they are not tagged here.
            foreach (Control ctl in theForm.Controls) ctl.Tag = theTag;
        }
        //
        // SubClass To Customize Options //////////////////////////////////
        //
        private void restartSystemToolStripMenuItem_Click(object sender, EventArgs e) {
            Restart_Application();
        }

        /// <summary>
        /// Shows a red banner 70 pixels high and as wide as this window, then holds the UI thread
        /// for 2000 ms. After that, Application.Restart closes the application and starts a new
        /// instance.
        /// </summary>
        public void Restart_Application() {
            Form f = new Form();
            f.Text = "APPLICATION RESTART";
            f.ForeColor = Color.White;
            f.BackColor = Color.Red;
            Size size = f.Size;
            size.Height = 70;
            size.Width = this.Width;
            f.Size = size;
            f.Show();
            // The location is set after Show so the banner lands exactly over this window,
            // whatever start position the new form was given.
            f.Location = this.Location;
            f.BringToFront();
            Thread.Sleep(2000);
            Application.Restart();
        }
    }
}
