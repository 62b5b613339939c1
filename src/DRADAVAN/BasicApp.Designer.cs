namespace DRADAVAN
{
    partial class BasicApp
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        public void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BasicApp));
            this.MS_MainMenu = new System.Windows.Forms.MenuStrip();
            this.MI_MainMenu_File = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_MainMenu_File_New = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_MainMenu_File_Open = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.MI_MainMenu_File_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_MainMenu_File_SaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MI_MainMenu_File_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_MainMenu_File_PrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MI_MainMenu_File_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_MainMenu_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_MainMenu_Edit_Undo = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_MainMenu_Edit_Redo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.MI_MainMenu_Edit_Cut = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_MainMenu_Edit_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_MainMenu_Edit_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.MI_MainMenu_Edit_SelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_MainMenu_Tools = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_MainMenu_Tools_Customize = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_MainMenu_Tools_Options = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.MI_MainMenu_Tools_EditConfigFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_MainMenu_Tools_EditConfigSection = new System.Windows.Forms.ToolStripMenuItem();
            this.exportConfigFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importConfigFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_MainMenu_Tools_ResetConfigFile = new System.Windows.Forms.ToolStripMenuItem();
            this.restartSystemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_MainMenu_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_MainMenu_Help_HelpFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.MI_MainMenu_Help_Contents = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_MainMenu_Help_Index = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_MainMenu_Help_Search = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.MI_MainMenu_Help_About = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTipBasicApp1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipBasicApp2 = new System.Windows.Forms.ToolTip(this.components);
            this.MS_MainMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // MS_MainMenu
            // 
            this.MS_MainMenu.Dock = System.Windows.Forms.DockStyle.None;
            this.MS_MainMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.MS_MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MI_MainMenu_File,
            this.MI_MainMenu_Edit,
            this.MI_MainMenu_Tools,
            this.MI_MainMenu_Help});
            this.MS_MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MS_MainMenu.Name = "MS_MainMenu";
            this.MS_MainMenu.ShowItemToolTips = true;
            this.MS_MainMenu.Size = new System.Drawing.Size(271, 24);
            this.MS_MainMenu.TabIndex = 1;
            this.MS_MainMenu.Text = "Main Menu";
            this.toolTipBasicApp2.SetToolTip(this.MS_MainMenu, "\r\n");
            // 
            // MI_MainMenu_File
            // 
            this.MI_MainMenu_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MI_MainMenu_File_New,
            this.MI_MainMenu_File_Open,
            this.toolStripSeparator,
            this.MI_MainMenu_File_Save,
            this.MI_MainMenu_File_SaveAs,
            this.toolStripSeparator1,
            this.MI_MainMenu_File_Print,
            this.MI_MainMenu_File_PrintPreview,
            this.toolStripSeparator2,
            this.MI_MainMenu_File_Exit});
            this.MI_MainMenu_File.Name = "MI_MainMenu_File";
            this.MI_MainMenu_File.Size = new System.Drawing.Size(37, 20);
            this.MI_MainMenu_File.Tag = "";
            this.MI_MainMenu_File.Text = "&File";
            this.MI_MainMenu_File.ToolTipText = "File: New, Open, Save, Save As, Print, Print Preview, Exit";
            // 
            // MI_MainMenu_File_New
            // 
            this.MI_MainMenu_File_New.Image = ((System.Drawing.Image)(resources.GetObject("MI_MainMenu_File_New.Image")));
            this.MI_MainMenu_File_New.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MI_MainMenu_File_New.Name = "MI_MainMenu_File_New";
            this.MI_MainMenu_File_New.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.MI_MainMenu_File_New.ShowShortcutKeys = false;
            this.MI_MainMenu_File_New.Size = new System.Drawing.Size(146, 22);
            this.MI_MainMenu_File_New.Tag = "";
            this.MI_MainMenu_File_New.Text = "&New";
            this.MI_MainMenu_File_New.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // MI_MainMenu_File_Open
            // 
            this.MI_MainMenu_File_Open.Image = ((System.Drawing.Image)(resources.GetObject("MI_MainMenu_File_Open.Image")));
            this.MI_MainMenu_File_Open.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MI_MainMenu_File_Open.Name = "MI_MainMenu_File_Open";
            this.MI_MainMenu_File_Open.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.MI_MainMenu_File_Open.Size = new System.Drawing.Size(146, 22);
            this.MI_MainMenu_File_Open.Tag = "";
            this.MI_MainMenu_File_Open.Text = "&Open";
            this.MI_MainMenu_File_Open.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(143, 6);
            // 
            // MI_MainMenu_File_Save
            // 
            this.MI_MainMenu_File_Save.Image = ((System.Drawing.Image)(resources.GetObject("MI_MainMenu_File_Save.Image")));
            this.MI_MainMenu_File_Save.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MI_MainMenu_File_Save.Name = "MI_MainMenu_File_Save";
            this.MI_MainMenu_File_Save.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.MI_MainMenu_File_Save.Size = new System.Drawing.Size(146, 22);
            this.MI_MainMenu_File_Save.Tag = "";
            this.MI_MainMenu_File_Save.Text = "&Save";
            this.MI_MainMenu_File_Save.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // MI_MainMenu_File_SaveAs
            // 
            this.MI_MainMenu_File_SaveAs.Name = "MI_MainMenu_File_SaveAs";
            this.MI_MainMenu_File_SaveAs.Size = new System.Drawing.Size(146, 22);
            this.MI_MainMenu_File_SaveAs.Tag = "";
            this.MI_MainMenu_File_SaveAs.Text = "Save &As";
            this.MI_MainMenu_File_SaveAs.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(143, 6);
            // 
            // MI_MainMenu_File_Print
            // 
            this.MI_MainMenu_File_Print.Image = ((System.Drawing.Image)(resources.GetObject("MI_MainMenu_File_Print.Image")));
            this.MI_MainMenu_File_Print.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MI_MainMenu_File_Print.Name = "MI_MainMenu_File_Print";
            this.MI_MainMenu_File_Print.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.MI_MainMenu_File_Print.Size = new System.Drawing.Size(146, 22);
            this.MI_MainMenu_File_Print.Tag = "";
            this.MI_MainMenu_File_Print.Text = "&Print";
            this.MI_MainMenu_File_Print.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // MI_MainMenu_File_PrintPreview
            // 
            this.MI_MainMenu_File_PrintPreview.Image = ((System.Drawing.Image)(resources.GetObject("MI_MainMenu_File_PrintPreview.Image")));
            this.MI_MainMenu_File_PrintPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MI_MainMenu_File_PrintPreview.Name = "MI_MainMenu_File_PrintPreview";
            this.MI_MainMenu_File_PrintPreview.Size = new System.Drawing.Size(146, 22);
            this.MI_MainMenu_File_PrintPreview.Tag = "";
            this.MI_MainMenu_File_PrintPreview.Text = "Print Pre&view";
            this.MI_MainMenu_File_PrintPreview.Click += new System.EventHandler(this.printPreviewToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(143, 6);
            // 
            // MI_MainMenu_File_Exit
            // 
            this.MI_MainMenu_File_Exit.Name = "MI_MainMenu_File_Exit";
            this.MI_MainMenu_File_Exit.Size = new System.Drawing.Size(146, 22);
            this.MI_MainMenu_File_Exit.Tag = "";
            this.MI_MainMenu_File_Exit.Text = "E&xit";
            this.MI_MainMenu_File_Exit.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // MI_MainMenu_Edit
            // 
            this.MI_MainMenu_Edit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MI_MainMenu_Edit_Undo,
            this.MI_MainMenu_Edit_Redo,
            this.toolStripSeparator3,
            this.MI_MainMenu_Edit_Cut,
            this.MI_MainMenu_Edit_Copy,
            this.MI_MainMenu_Edit_Paste,
            this.toolStripSeparator4,
            this.MI_MainMenu_Edit_SelectAll});
            this.MI_MainMenu_Edit.Name = "MI_MainMenu_Edit";
            this.MI_MainMenu_Edit.Size = new System.Drawing.Size(39, 20);
            this.MI_MainMenu_Edit.Tag = "";
            this.MI_MainMenu_Edit.Text = "&Edit";
            this.MI_MainMenu_Edit.ToolTipText = "Edit: Undo, Redo, Cut, Copy, Paste, Select All";
            // 
            // MI_MainMenu_Edit_Undo
            // 
            this.MI_MainMenu_Edit_Undo.Name = "MI_MainMenu_Edit_Undo";
            this.MI_MainMenu_Edit_Undo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.MI_MainMenu_Edit_Undo.Size = new System.Drawing.Size(144, 22);
            this.MI_MainMenu_Edit_Undo.Tag = "";
            this.MI_MainMenu_Edit_Undo.Text = "&Undo";
            this.MI_MainMenu_Edit_Undo.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            // 
            // MI_MainMenu_Edit_Redo
            // 
            this.MI_MainMenu_Edit_Redo.Name = "MI_MainMenu_Edit_Redo";
            this.MI_MainMenu_Edit_Redo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.MI_MainMenu_Edit_Redo.Size = new System.Drawing.Size(144, 22);
            this.MI_MainMenu_Edit_Redo.Tag = "";
            this.MI_MainMenu_Edit_Redo.Text = "&Redo";
            this.MI_MainMenu_Edit_Redo.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(141, 6);
            // 
            // MI_MainMenu_Edit_Cut
            // 
            this.MI_MainMenu_Edit_Cut.Image = ((System.Drawing.Image)(resources.GetObject("MI_MainMenu_Edit_Cut.Image")));
            this.MI_MainMenu_Edit_Cut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MI_MainMenu_Edit_Cut.Name = "MI_MainMenu_Edit_Cut";
            this.MI_MainMenu_Edit_Cut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.MI_MainMenu_Edit_Cut.ShowShortcutKeys = false;
            this.MI_MainMenu_Edit_Cut.Size = new System.Drawing.Size(144, 22);
            this.MI_MainMenu_Edit_Cut.Tag = "";
            this.MI_MainMenu_Edit_Cut.Text = "Cut";
            this.MI_MainMenu_Edit_Cut.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // MI_MainMenu_Edit_Copy
            // 
            this.MI_MainMenu_Edit_Copy.Image = ((System.Drawing.Image)(resources.GetObject("MI_MainMenu_Edit_Copy.Image")));
            this.MI_MainMenu_Edit_Copy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MI_MainMenu_Edit_Copy.Name = "MI_MainMenu_Edit_Copy";
            this.MI_MainMenu_Edit_Copy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.MI_MainMenu_Edit_Copy.ShowShortcutKeys = false;
            this.MI_MainMenu_Edit_Copy.Size = new System.Drawing.Size(144, 22);
            this.MI_MainMenu_Edit_Copy.Tag = "";
            this.MI_MainMenu_Edit_Copy.Text = "Copy";
            this.MI_MainMenu_Edit_Copy.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // MI_MainMenu_Edit_Paste
            // 
            this.MI_MainMenu_Edit_Paste.Image = ((System.Drawing.Image)(resources.GetObject("MI_MainMenu_Edit_Paste.Image")));
            this.MI_MainMenu_Edit_Paste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MI_MainMenu_Edit_Paste.Name = "MI_MainMenu_Edit_Paste";
            this.MI_MainMenu_Edit_Paste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.MI_MainMenu_Edit_Paste.ShowShortcutKeys = false;
            this.MI_MainMenu_Edit_Paste.Size = new System.Drawing.Size(144, 22);
            this.MI_MainMenu_Edit_Paste.Tag = "";
            this.MI_MainMenu_Edit_Paste.Text = "Paste";
            this.MI_MainMenu_Edit_Paste.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(141, 6);
            // 
            // MI_MainMenu_Edit_SelectAll
            // 
            this.MI_MainMenu_Edit_SelectAll.Name = "MI_MainMenu_Edit_SelectAll";
            this.MI_MainMenu_Edit_SelectAll.Size = new System.Drawing.Size(144, 22);
            this.MI_MainMenu_Edit_SelectAll.Tag = "";
            this.MI_MainMenu_Edit_SelectAll.Text = "Select &All";
            this.MI_MainMenu_Edit_SelectAll.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // MI_MainMenu_Tools
            // 
            this.MI_MainMenu_Tools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MI_MainMenu_Tools_Customize,
            this.MI_MainMenu_Tools_Options,
            this.toolStripSeparator7,
            this.MI_MainMenu_Tools_EditConfigFile,
            this.MI_MainMenu_Tools_EditConfigSection,
            this.exportConfigFileToolStripMenuItem,
            this.importConfigFileToolStripMenuItem,
            this.MI_MainMenu_Tools_ResetConfigFile,
            this.restartSystemToolStripMenuItem});
            this.MI_MainMenu_Tools.Name = "MI_MainMenu_Tools";
            this.MI_MainMenu_Tools.Size = new System.Drawing.Size(47, 20);
            this.MI_MainMenu_Tools.Tag = "";
            this.MI_MainMenu_Tools.Text = "&Tools";
            this.MI_MainMenu_Tools.ToolTipText = "Tools: Customize, Options, Edit Config File";
            // 
            // MI_MainMenu_Tools_Customize
            // 
            this.MI_MainMenu_Tools_Customize.Name = "MI_MainMenu_Tools_Customize";
            this.MI_MainMenu_Tools_Customize.Size = new System.Drawing.Size(175, 22);
            this.MI_MainMenu_Tools_Customize.Tag = "";
            this.MI_MainMenu_Tools_Customize.Text = "&Customize";
            this.MI_MainMenu_Tools_Customize.ToolTipText = "Customize Application";
            this.MI_MainMenu_Tools_Customize.Click += new System.EventHandler(this.customizeToolStripMenuItem_Click);
            // 
            // MI_MainMenu_Tools_Options
            // 
            this.MI_MainMenu_Tools_Options.Name = "MI_MainMenu_Tools_Options";
            this.MI_MainMenu_Tools_Options.Size = new System.Drawing.Size(175, 22);
            this.MI_MainMenu_Tools_Options.Tag = "";
            this.MI_MainMenu_Tools_Options.Text = "&Options";
            this.MI_MainMenu_Tools_Options.ToolTipText = "Select Application Options";
            this.MI_MainMenu_Tools_Options.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(172, 6);
            // 
            // MI_MainMenu_Tools_EditConfigFile
            // 
            this.MI_MainMenu_Tools_EditConfigFile.Name = "MI_MainMenu_Tools_EditConfigFile";
            this.MI_MainMenu_Tools_EditConfigFile.Size = new System.Drawing.Size(175, 22);
            this.MI_MainMenu_Tools_EditConfigFile.Tag = "";
            this.MI_MainMenu_Tools_EditConfigFile.Text = "Edit Config File";
            this.MI_MainMenu_Tools_EditConfigFile.ToolTipText = "Edit Config File Using NotePad or Other Editor";
            this.MI_MainMenu_Tools_EditConfigFile.Click += new System.EventHandler(this.editConfigFileToolStripMenuItem_Click);
            // 
            // MI_MainMenu_Tools_EditConfigSection
            // 
            this.MI_MainMenu_Tools_EditConfigSection.Name = "MI_MainMenu_Tools_EditConfigSection";
            this.MI_MainMenu_Tools_EditConfigSection.Size = new System.Drawing.Size(175, 22);
            this.MI_MainMenu_Tools_EditConfigSection.Text = "Edit Config Section";
            this.MI_MainMenu_Tools_EditConfigSection.Click += new System.EventHandler(this.MI_MainMenu_Tools_EditConfigSection_Click);
            // 
            // exportConfigFileToolStripMenuItem
            // 
            this.exportConfigFileToolStripMenuItem.Name = "exportConfigFileToolStripMenuItem";
            this.exportConfigFileToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.exportConfigFileToolStripMenuItem.Text = "Export Config File";
            this.exportConfigFileToolStripMenuItem.ToolTipText = "Export Config File to User Selected File";
            this.exportConfigFileToolStripMenuItem.Click += new System.EventHandler(this.ConfigFile_Export);
            // 
            // importConfigFileToolStripMenuItem
            // 
            this.importConfigFileToolStripMenuItem.Name = "importConfigFileToolStripMenuItem";
            this.importConfigFileToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.importConfigFileToolStripMenuItem.Text = "Import Config File";
            this.importConfigFileToolStripMenuItem.ToolTipText = "Import Config File from User Selected File";
            this.importConfigFileToolStripMenuItem.Click += new System.EventHandler(this.ConfigFile_Import);
            // 
            // MI_MainMenu_Tools_ResetConfigFile
            // 
            this.MI_MainMenu_Tools_ResetConfigFile.Name = "MI_MainMenu_Tools_ResetConfigFile";
            this.MI_MainMenu_Tools_ResetConfigFile.Size = new System.Drawing.Size(175, 22);
            this.MI_MainMenu_Tools_ResetConfigFile.Text = "Reset Config File";
            this.MI_MainMenu_Tools_ResetConfigFile.ToolTipText = "Reset Config File to Installation Defaults, Using *.ini.ini file";
            this.MI_MainMenu_Tools_ResetConfigFile.Click += new System.EventHandler(this.resetConfigFileToolStripMenuItem_Click);
            // 
            // restartSystemToolStripMenuItem
            // 
            this.restartSystemToolStripMenuItem.Name = "restartSystemToolStripMenuItem";
            this.restartSystemToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.restartSystemToolStripMenuItem.Text = "Restart System";
            this.restartSystemToolStripMenuItem.Click += new System.EventHandler(this.restartSystemToolStripMenuItem_Click);
            // 
            // MI_MainMenu_Help
            // 
            this.MI_MainMenu_Help.DoubleClickEnabled = true;
            this.MI_MainMenu_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MI_MainMenu_Help_HelpFile,
            this.toolStripSeparator6,
            this.MI_MainMenu_Help_Contents,
            this.MI_MainMenu_Help_Index,
            this.MI_MainMenu_Help_Search,
            this.toolStripSeparator5,
            this.MI_MainMenu_Help_About});
            this.MI_MainMenu_Help.Name = "MI_MainMenu_Help";
            this.MI_MainMenu_Help.Size = new System.Drawing.Size(44, 20);
            this.MI_MainMenu_Help.Tag = "";
            this.MI_MainMenu_Help.Text = "&Help";
            this.MI_MainMenu_Help.ToolTipText = "Help: Contents, Index, Search, About\r\nRight Click to Toggle Context Sensitive Help" +
    " ON/OFF";
            this.MI_MainMenu_Help.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MI_MainMenu_Help_MouseUp);
            // 
            // MI_MainMenu_Help_HelpFile
            // 
            this.MI_MainMenu_Help_HelpFile.Name = "MI_MainMenu_Help_HelpFile";
            this.MI_MainMenu_Help_HelpFile.Size = new System.Drawing.Size(122, 22);
            this.MI_MainMenu_Help_HelpFile.Tag = "";
            this.MI_MainMenu_Help_HelpFile.Text = "Help File";
            this.MI_MainMenu_Help_HelpFile.ToolTipText = "Beginning of Help File";
            this.MI_MainMenu_Help_HelpFile.Click += new System.EventHandler(this.topOfHelpToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(119, 6);
            // 
            // MI_MainMenu_Help_Contents
            // 
            this.MI_MainMenu_Help_Contents.Name = "MI_MainMenu_Help_Contents";
            this.MI_MainMenu_Help_Contents.Size = new System.Drawing.Size(122, 22);
            this.MI_MainMenu_Help_Contents.Tag = "";
            this.MI_MainMenu_Help_Contents.Text = "&Contents";
            this.MI_MainMenu_Help_Contents.ToolTipText = "Help File Contents";
            this.MI_MainMenu_Help_Contents.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);
            // 
            // MI_MainMenu_Help_Index
            // 
            this.MI_MainMenu_Help_Index.Name = "MI_MainMenu_Help_Index";
            this.MI_MainMenu_Help_Index.Size = new System.Drawing.Size(122, 22);
            this.MI_MainMenu_Help_Index.Tag = "";
            this.MI_MainMenu_Help_Index.Text = "&Index";
            this.MI_MainMenu_Help_Index.ToolTipText = "Help File Index";
            this.MI_MainMenu_Help_Index.Click += new System.EventHandler(this.indexToolStripMenuItem_Click);
            // 
            // MI_MainMenu_Help_Search
            // 
            this.MI_MainMenu_Help_Search.Name = "MI_MainMenu_Help_Search";
            this.MI_MainMenu_Help_Search.Size = new System.Drawing.Size(122, 22);
            this.MI_MainMenu_Help_Search.Tag = "";
            this.MI_MainMenu_Help_Search.Text = "&Search";
            this.MI_MainMenu_Help_Search.ToolTipText = "Help File Search";
            this.MI_MainMenu_Help_Search.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(119, 6);
            // 
            // MI_MainMenu_Help_About
            // 
            this.MI_MainMenu_Help_About.Name = "MI_MainMenu_Help_About";
            this.MI_MainMenu_Help_About.Size = new System.Drawing.Size(122, 22);
            this.MI_MainMenu_Help_About.Tag = "";
            this.MI_MainMenu_Help_About.Text = "&About...";
            this.MI_MainMenu_Help_About.ToolTipText = "About Application";
            this.MI_MainMenu_Help_About.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolTipBasicApp2
            // 
            this.toolTipBasicApp2.AutomaticDelay = 2000;
            this.toolTipBasicApp2.IsBalloon = true;
            // 
            // BasicApp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 83);
            this.Controls.Add(this.MS_MainMenu);
            this.HelpButton = true;
            this.MainMenuStrip = this.MS_MainMenu;
            this.Name = "BasicApp";
            this.Text = "Basic App Form";
            this.toolTipBasicForm1.SetToolTip(this, "Basic Form");
            this.toolTipBasicApp1.SetToolTip(this, "Basic App");
            this.Load += new System.EventHandler(this.BasicApp_Load);
            this.Controls.SetChildIndex(this.MS_MainMenu, 0);
            this.MS_MainMenu.ResumeLayout(false);
            this.MS_MainMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        public System.Windows.Forms.ToolTip toolTipBasicApp1;
        public System.Windows.Forms.ToolTip toolTipBasicApp2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        protected System.Windows.Forms.ToolStripMenuItem MI_MainMenu_File;
        protected System.Windows.Forms.ToolStripMenuItem MI_MainMenu_Edit;
        protected System.Windows.Forms.ToolStripMenuItem MI_MainMenu_Help;
        protected System.Windows.Forms.ToolStripMenuItem MI_MainMenu_Tools;
        protected System.Windows.Forms.ToolStripMenuItem MI_MainMenu_Tools_ResetConfigFile;
        protected System.Windows.Forms.ToolStripMenuItem MI_MainMenu_File_New;
        protected System.Windows.Forms.ToolStripMenuItem MI_MainMenu_File_Open;
        protected System.Windows.Forms.ToolStripMenuItem MI_MainMenu_File_Save;
        protected System.Windows.Forms.ToolStripMenuItem MI_MainMenu_File_SaveAs;
        protected System.Windows.Forms.ToolStripMenuItem MI_MainMenu_File_Print;
        protected System.Windows.Forms.ToolStripMenuItem MI_MainMenu_File_PrintPreview;
        protected System.Windows.Forms.ToolStripMenuItem MI_MainMenu_File_Exit;
        protected System.Windows.Forms.ToolStripMenuItem MI_MainMenu_Edit_Undo;
        protected System.Windows.Forms.ToolStripMenuItem MI_MainMenu_Edit_Redo;
        protected System.Windows.Forms.ToolStripMenuItem MI_MainMenu_Edit_Cut;
        protected System.Windows.Forms.ToolStripMenuItem MI_MainMenu_Edit_Copy;
        protected System.Windows.Forms.ToolStripMenuItem MI_MainMenu_Edit_Paste;
        protected System.Windows.Forms.ToolStripMenuItem MI_MainMenu_Edit_SelectAll;
        protected System.Windows.Forms.ToolStripMenuItem MI_MainMenu_Tools_Customize;
        protected System.Windows.Forms.ToolStripMenuItem MI_MainMenu_Tools_Options;
        protected System.Windows.Forms.ToolStripMenuItem MI_MainMenu_Help_Contents;
        protected System.Windows.Forms.ToolStripMenuItem MI_MainMenu_Help_Index;
        protected System.Windows.Forms.ToolStripMenuItem MI_MainMenu_Help_Search;
        protected System.Windows.Forms.ToolStripMenuItem MI_MainMenu_Help_About;
        protected System.Windows.Forms.ToolStripMenuItem MI_MainMenu_Tools_EditConfigFile;
        protected System.Windows.Forms.ToolStripMenuItem MI_MainMenu_Help_HelpFile;
        protected System.Windows.Forms.MenuStrip MS_MainMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem exportConfigFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importConfigFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MI_MainMenu_Tools_EditConfigSection;
        private System.Windows.Forms.ToolStripMenuItem restartSystemToolStripMenuItem;

    }
}
