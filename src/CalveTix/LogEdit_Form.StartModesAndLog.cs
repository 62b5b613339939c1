/*
 * Builds and drives the log-editing form: it creates the data and UDP objects, adds six entries to
 * the Tools menu, wires context help, and reads operating mode, polling and search-log settings
 * from the config file. Six boolean flags (open, MARS, QSL, edit, dirty, grid) hold the form's
 * state; each has a Perform method that updates its label, and EnableControls turns the whole flag
 * set into enabled, disabled or read-only controls. The database half selects, creates, opens,
 * saves and undoes a log through DataSet, and each path ends by resetting the flags it touches and
 * calling EnableControls. Start-up runs Initialize and then InitializeDisplay, and ResetControls
 * tears the layout down and repeats that sequence, so flags are always set before the controls are
 * recomputed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Net.Sockets;
using System.Timers;
using System.Windows.Forms;
using System.Xml;
using DRADAVAN;
using DRADAVAN.FLDIGI; 
namespace CalveTix
{
	// -----------------------------------------------
	// -----------------------------------------------
	
	// ******************************************************************************
	// ******************************************************************************

	public partial class LogEdit_Form : BasicApp
	{

		/// <summary>
		/// Path of the open log. It is filled from the config key LOG_ plus the station callsign,
		/// or from the file dialog in SelectDB.
		/// </summary>
		public string       m_DatabaseFilename = "";
		public string       m_TableName = "";

		public System.Data.OleDb.OleDbConnection m_OleDbConnection = null ;
		/// <summary>
		/// Filled by OpenDB. Undo_DB and SaveDB then work on every table it holds.
		/// </summary>
		public DataSet               m_DataSet         = null ;

		public DataGrid		         m_DataGrid        = null;
		public ArrayList		     m_BindingNavigatorList = null;    
		/// <summary>
		/// Undo_DB reads this and moves it back off added rows, so it has to be bound before an
		/// undo runs.
		/// </summary>
		public BindingSource         m_BindingSource   = null ;

		public bool                  m_RecordAdded = false ;

		/// <summary>
		/// Search-log paths in list order. SaveSearchlogList writes them back as LOG1, LOG2 and so
		/// on.
		/// </summary>
		public ArrayList             m_SearchLogFilenames = null ;
		/// <summary>
		/// Config keys read from the search-logs section. Reading stops at the first null or empty
		/// key.
		/// </summary>
		public ArrayList             m_SearchLogKeys = null ;

		public Control.ControlCollection m_FormControls = null;

		public double       m_XCVR_MaximumSignalLevel = 0.0;
		public double       m_XCVR_SignalLevel = 0.0;

		public long         m_XCVR_TX_FrequencyHz = 0;
		public long         m_XCVR_RX_FrequencyHz = 0;

		public string       m_XCVR_FLDIGI_Modem = "";
		public string       m_XCVR_MemoryName = "";
		public string       m_XCVR_FrequencySource = "";
		public string       m_MARS_QSO_Options = "";
		
		public string       m_StationCallsign = "";

		/// <summary>
		/// Created anew by InitializeData on every start and every ResetControls.
		/// </summary>
		public ArrayList    m_DynamicControlList = null;
		public bool         m_ControlsAreLocked = false;

		/// <summary>
		/// Mode flags. InitializeDisplay resets all six, and EnableControls reads them to decide
		/// which controls accept input.
		/// </summary>
		public bool         m_MARS_Mode = false;
		public bool         m_QSL_Mode = false;
		public bool         m_EDIT_Mode = false;
		public bool         m_DIRTY_Mode = false;
		public bool         m_GRID_Mode = false;
		public bool         m_OPEN_Mode = false;

		public XmlDocument m_ARRL_DXCC_List = null;
		public XmlDocument m_N1MM_AppInfo = null ;
		/// <summary>
		/// Unlike the other collections, this queue is built with the form and not again by
		/// InitializeData.
		/// </summary>
		public Queue       m_N1MM_QSO_Queue = new Queue () ;
		public XmlDocument m_N1MM_RADIO = null ;
		public XmlDocument m_PRIRENIA_RADIO = null ;
		public XmlDocument m_FLDIGI_RADIO = null ;
		public XmlDocument m_QRZ_LogonResponse = null ;
		public XmlDocument m_QRZ_CallsignQueryResponse = null ;
		public XmlDocument m_QRZ_DXCC_QueryResponse = null ;
		public XmlDocument m_QRZ_BioQueryResponse = null ;

		
		/// <summary>
		/// The four UDP objects are created in InitializeData and stopped by ResetControls before
		/// they are replaced.
		/// </summary>
		private UDP_XMTR      m_PRIRENIA_UDP_XMTR = null;
		private UDP_RCVR      m_PRIRENIA_UDP_RCVR = null;

		private UDP_XMTR      m_N1MM_UDP_XMTR = null;
		private UDP_RCVR      m_N1MM_UDP_RCVR = null;
		
		private ArrayList     m_CallsAndPrefixes = new ArrayList();
		private DXCC_DatabaseInfo m_DXCC_DatabaseInfo = new DXCC_DatabaseInfo();

		private string        m_Callsign = "";
		private string        m_Prefix   = "";
		
		private FLDIGI        m_FLDIGI = null ;
		private System.ComponentModel.IContainer components = null;

		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------
		
		public LogEdit_Form()
		{
			// for Windows Form Designer support

			InitializeComponent();
			// Initialize needs the designer controls, because AugmentMainMenu adds to
			// MI_MainMenu_Tools and ActivateContextHelp walks the form.
			Initialize() ;
		}

		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------

		private void   ResetControls()
		{
			// The four UDP objects are stopped while they are still referenced, because Initialize
			// below overwrites these fields with new instances.
			m_N1MM_UDP_XMTR.Stop();
			m_N1MM_UDP_RCVR.Stop();
			
			m_PRIRENIA_UDP_XMTR.Stop();
			m_PRIRENIA_UDP_RCVR.Stop();
			
			// The preset showing is kept, as closing the program keeps it, for LogEdit_Form_Load_Config below
			SaveConfig_FormControlSettings();

			// The whole designer layout is rebuilt from scratch, and the display flags are reset
			// to their start values. The old controls, timers and tooltips are disposed here, on the
			// thread that made them; left to the finalizer they would touch their handles from another.
			Control[] myOldControls = new Control[this.Controls.Count];
			this.Controls.CopyTo(myOldControls, 0);
			// The grid goes first: Mono hands the focus on to the next old control as the focused one
			// goes, and the grid, so entered, edits its current cell, which a dropped QSO may have left
			// past its last row.
			this.Controls.Remove(m_DataGrid);
			this.Controls.Clear();
			foreach (Control myControl in myOldControls) myControl.Dispose();
			// The designer container holds the timers and tooltips. InitializeComponent creates a
			// fresh one below.
			components.Dispose();
			
			// The base class resets its part between the teardown and the rebuild of this form's
			// controls.
			base.ResetControls () ;
		
			// Required for Windows Form Designer support
			InitializeComponent();

			// Gives the new layout its menu entries, its help hooks and a fresh set of data, UDP
			// and remote-control objects.
			Initialize () ;

			// Runs in this order: the saved settings first, then InitializeDisplay, which
			// recomputes the flags and control states from them, then SelectRadioService.
			LogEdit_Form_Load_Config();
			InitializeDisplay();
			SelectRadioService();
		}

		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------

		private void   Initialize ()
		{
			// Any access to a control from a thread other than the one that made it throws, so
			// timer or UDP callbacks must marshal to the UI thread.
			CheckForIllegalCrossThreadCalls = true;

			// The shared globals are created only once. Later resets reuse the same config file
			// object.
			if (Globals == null) Globals = new Globals (0);

			base.Initialize () ;

			AugmentMainMenu ();

			ActivateContextHelp () ;
			
			// Runs last, so the base class and the menu are ready before new objects replace the
			// old ones.
			InitializeData ();
		}

		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------

		private void  InitializeData ()
		{
			// Each call replaces every object below with a new one, dropping the earlier
			// connection, DataSet and grid references.
			m_OleDbConnection = new System.Data.OleDb.OleDbConnection();
			m_DataSet         = new DataSet();
			m_DataGrid        = new DataGrid();
			m_DynamicControlList = new ArrayList ();
			m_PRIRENIA_UDP_XMTR  = new UDP_XMTR();
			m_PRIRENIA_UDP_RCVR  = new UDP_RCVR();
			m_N1MM_UDP_XMTR  = new UDP_XMTR();
			m_N1MM_UDP_RCVR  = new UDP_RCVR();
			m_FLDIGI        = new FLDIGI ();
			
			return ;
		}
		
		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------

		public void  InitializeDisplay ()
		{
			// Every mode starts off except grid mode. LoadOperatingMode below may turn MARS back
			// on from the config file.
			m_OPEN_Mode = false ;
			m_MARS_Mode = false ;
			m_QSL_Mode  = false ;

			m_EDIT_Mode = false ;
			m_DIRTY_Mode = false ;
			m_GRID_Mode = true ;
			m_ControlsAreLocked = false ;
			
			// The three loaders run before the Perform calls, because Perform_MARS_HAM_Mode and
			// ShowCurrentDatabaseFilename read the callsign and mode they set.
			LoadOperatingMode();
			LoadBehaviorModes () ;
			LoadSearchLogList () ;
			
			// This depends on the station callsign loaded just above, because the log path is
			// stored per callsign.
			ShowCurrentDatabaseFilename () ;
			PerformOpenClosedMode () ;
			Perform_MARS_HAM_Mode () ;
			Perform_QSL_QSO_Mode () ;
			PerformEditViewMode () ;
			PerformDirtyCleanMode () ;
			PerformGridDisplayMode () ;
			
			Display_PRIRENIA_UDP_XCVR_Status () ;
			Display_N1MM_UDP_XCVR_Status () ;
			DisplayPollingButton () ;

			// Runs last, because it reads every flag that has just been set.
			EnableControls();
		}
		
		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------

		private void  AugmentMainMenu ()
		{
			// The array is sized for exactly the six entries filled below. AddRange appends them
			// after the designer's own Tools items.
			ToolStripMenuItem[] mythisMenuItems = new ToolStripMenuItem[6] ;

			ToolStripMenuItem mymenuItem_ConvertLog = new ToolStripMenuItem("Convert Log") ;
			mymenuItem_ConvertLog.Name = "MI_MainMenu_Tools_ConvertLog" ;
			mymenuItem_ConvertLog.Click += new EventHandler(MI_MainMenu_Tools_ConvertLog_Click);	

			mythisMenuItems[0] = mymenuItem_ConvertLog ;

			ToolStripMenuItem mymenuItem_AnalyzeLog = new ToolStripMenuItem("Analyze Log") ;
			mymenuItem_AnalyzeLog.Name = "MI_MainMenu_Tools_AnalyzeLog" ;
			mymenuItem_AnalyzeLog.Click += new EventHandler(MI_MainMenu_Tools_AnalyzeLog_Click);	
		
			mythisMenuItems[1] = mymenuItem_AnalyzeLog ; 

			ToolStripMenuItem mymenuItem_PrintQSLs = new ToolStripMenuItem("Print QSLs") ;
			mymenuItem_PrintQSLs.Name = "MI_MainMenu_Tools_Print_QSLs" ;
			mymenuItem_PrintQSLs.Click += new EventHandler(MI_MainMenu_Tools_Print_QSLs_Click);	

			mythisMenuItems[2] = mymenuItem_PrintQSLs ;
 
			ToolStripMenuItem mymenuItem_Download_ARRL_DXCC = new ToolStripMenuItem("Download ARRL DXCC Country List") ;
			mymenuItem_Download_ARRL_DXCC.Name = "MI_MainMenu_Tools_Download_ARRL_DXCC_CountryList" ;
			mymenuItem_Download_ARRL_DXCC.Click += new EventHandler(MI_MainMenu_Tools_Download_ARRL_DXCC_CountryList_Click);	

			mythisMenuItems[3] = mymenuItem_Download_ARRL_DXCC ;

			ToolStripMenuItem mymenuItem_Generate_XML_Database = new ToolStripMenuItem("Generate XML Country Code List") ;
			mymenuItem_Generate_XML_Database.Name = "MI_MainMenu_Tools_Generate_XML_CountryCodeFile" ;
			mymenuItem_Generate_XML_Database.Click += new EventHandler(MI_MainMenu_Tools_Generate_XML_CountryCodeFile_Click);	

			mythisMenuItems[4] = mymenuItem_Generate_XML_Database ;

			ToolStripMenuItem mymenuItem_Download_DXLAB = new ToolStripMenuItem("Download DXLAB DXCC Database") ;
			mymenuItem_Download_DXLAB.Name = "MI_MainMenu_Tools_Download_DXLAB_DXCC_Database" ;
			mymenuItem_Download_DXLAB.Click += new EventHandler(MI_MainMenu_Tools_Download_DXLAB_DXCC_Database_Click); ;
			
			mythisMenuItems[5] = mymenuItem_Download_DXLAB ;

			this.MI_MainMenu_Tools.DropDownItems.AddRange(mythisMenuItems) ;
			
			return ;
		}
		
		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------

		private void  ActivateContextHelp()
		{
			// An empty exception list means no control is left out of context help setup.
			string[] helpExceptionControlNames = new string[0] {} ;

			// Label names that keep their help on constant display. The section tag and prefix
			// below are passed to the help file along with them.
			string[] constantHelpDisplay_ControlNames = new string [13] {
				"L_LogFilename",
				"L_SessionKey",
				"L_Subscription",
				"L_DateTime",
				"L_QueryCount",
				"L_Remark",
				"L_SessionError",
				"L_OpenClosedMode",
				"L_DirtyCleanMode", 
				"L_EditViewMode", 
				"L_QSO_QSL_Mode", 
				"L_MARS_HAM_Mode", 
				"L_MARS_HAM_Mode"
			} ;
			
			string sectionTag = "MAIN" ; 
			string prefixTag = "_" ; 
			
			HTML_HelpFile.SetupContextHelp ( this, 
				new HelpEventHandler ( this.ControlHelpRequested ), 
				new HelpEventHandler ( this.ControlHelpNotRequested ), 
				HTML_HelpFile.c_CommonControlTypeNamesForContextHelp, 
				constantHelpDisplay_ControlNames, 
				helpExceptionControlNames, 
				sectionTag, 
				prefixTag
			);
		}
		
		/// <summary>
		/// The prefix loops run first and the explicit settings after them win. For example,
		/// COL_STATION_CALLSIGN is read-only whenever a log is open, and COL_CALL is always
		/// editable, whatever the edit flag says.
		/// </summary>
		private void   EnableControls ()
		{
			// This TextBox is only a type sample for comparison until a matching control is
			// assigned to it.
			TextBox TextControl = new TextBox () ;
			
			foreach ( Control controlInLevel1 in this.Controls )
			{
				if (controlInLevel1.Name.StartsWith("B_")) controlInLevel1.Enabled = m_EDIT_Mode ;
				// The else belongs to the inner if. So a COL_ TextBox toggles ReadOnly, any other
				// COL_ control toggles Enabled, and non-COL_ controls are left alone here.
				if (controlInLevel1.Name.StartsWith("COL_")) 
					if (controlInLevel1.GetType() == TextControl.GetType())
				{
					TextControl = (TextBox) controlInLevel1 ;
					TextControl.ReadOnly = !m_EDIT_Mode ;
				}
				else 
				{
					controlInLevel1.Enabled = m_EDIT_Mode ;
				}
			}
			
			// Walks one level into each tab page, where CK_ and CB_ controls also follow the edit
			// flag.
			foreach ( Control tabPage in this.Controls["TAB_Control"].Controls )
			{
				foreach ( Control controlInLevel2 in tabPage.Controls )
				{
					if (controlInLevel2.Name.StartsWith("B_")) controlInLevel2.Enabled = m_EDIT_Mode ;
					if (controlInLevel2.Name.StartsWith("COL_"))
					{
						if (controlInLevel2.GetType() == TextControl.GetType())
						{
							TextControl = (TextBox) controlInLevel2 ;
							TextControl.ReadOnly = !m_EDIT_Mode ;
						}
						else 
						{
							controlInLevel2.Enabled = m_EDIT_Mode ;
						}
					}
					
					if (controlInLevel2.Name.StartsWith("CK_")) 
					{
						controlInLevel2.Enabled = m_EDIT_Mode ;
					}
					if (controlInLevel2.Name.StartsWith("CB_")) 
					{
						controlInLevel2.Enabled = m_EDIT_Mode ;
					}
					
					// Controls on the query, test and digital pages are re-enabled after the
					// prefix rules, so they stay usable in view mode.
					if (tabPage.Name == "PG_QUERY")    	controlInLevel2.Enabled = true ;
					if (tabPage.Name == "PG_TEST")    	controlInLevel2.Enabled = true ;
					if (tabPage.Name == "PG_DIGI") 	controlInLevel2.Enabled = true ;
				}
			}
			
			// The file buttons depend only on whether a log is open: new, select and open while
			// closed, close while open.
			B_NewDB.Enabled  = !m_OPEN_Mode ;
			B_SelectDB.Enabled = !m_OPEN_Mode ;
			B_OpenDB.Enabled = !m_OPEN_Mode ;
			B_CloseDB.Enabled = m_OPEN_Mode ;
			
			// Save and undo of the whole log need an open log with changes. For example, an open
			// log with no changes has both disabled.
			B_SaveDB.Enabled = (m_OPEN_Mode && m_DIRTY_Mode) ;
			B_UndoDB.Enabled = (m_OPEN_Mode && m_DIRTY_Mode) ;
			
			COL_STATION_CALLSIGN.ReadOnly = m_OPEN_Mode ;
			
			// QSO buttons split on edit mode. Browsing an open log enables New and Edit, and
			// editing enables Clear, Save and Undo instead.
			B_New_QSO.Enabled   = (m_OPEN_Mode && !m_EDIT_Mode) ;
			B_Edit_QSO.Enabled  = (m_OPEN_Mode && !m_EDIT_Mode) ;
			B_Clear_QSO.Enabled = (m_OPEN_Mode && m_EDIT_Mode) ;
			B_Save_QSO.Enabled  = (m_OPEN_Mode && m_EDIT_Mode) ;
			B_Undo_QSO.Enabled  = (m_OPEN_Mode && m_EDIT_Mode) ;
			B_PrintQSL.Enabled  = (m_OPEN_Mode) ;
			
			B_StationInfo.Enabled = (m_OPEN_Mode && m_EDIT_Mode) ;
			B_QRZ.Enabled = (m_OPEN_Mode && m_EDIT_Mode) ;
			B_QRZ_1.Enabled = (m_OPEN_Mode && m_EDIT_Mode) ;
			B_NOAA_Propagation.Enabled = (m_OPEN_Mode && m_EDIT_Mode) ;
			B_NOAA_Propagation_1.Enabled = (m_OPEN_Mode && m_EDIT_Mode) ;

			BN_QSO.Enabled = m_OPEN_Mode ;
			BN_QSO_OpenDB.Enabled = !m_OPEN_Mode ;
			BN_QSO_SaveDB.Enabled = (m_OPEN_Mode && m_DIRTY_Mode) ;
			BN_QSO_UndoDB.Enabled = (m_OPEN_Mode && m_DIRTY_Mode) ;
			BN_QSO_MoveFirstItem.Enabled = m_OPEN_Mode ;
			BN_QSO_MovePreviousItem.Enabled = m_OPEN_Mode ;
			BN_QSO_PositionItem.Enabled = m_OPEN_Mode ;
			BN_QSO_CountItem.Enabled = m_OPEN_Mode ;
			BN_QSO_MoveNextItem.Enabled = m_OPEN_Mode ;
			BN_QSO_MoveLastItem.Enabled = m_OPEN_Mode ;
			BN_QSO_Edit_QSO.Enabled = (m_OPEN_Mode && !m_EDIT_Mode) ;
			BN_QSO_AddNewQSO.Enabled = (m_OPEN_Mode && !m_EDIT_Mode) ;
			BN_QSO_DeleteQSO.Enabled = (m_OPEN_Mode && !m_EDIT_Mode) ;
			BN_QSO_SaveQSO.Enabled = (m_OPEN_Mode && m_EDIT_Mode) ;
			BN_QSO_UndoQSO.Enabled = (m_OPEN_Mode && m_EDIT_Mode) ;
			
			// The grid takes input only while a log is open.
			m_DataGrid.Enabled = m_OPEN_Mode ;
			
			
			B_CAT.Enabled = true ;
			B_ZKS.Enabled = true ;
			B_FLDIGI.Enabled = true ;
			
			B_Send.Enabled = true ;
			B_UDP_Polling.Enabled = true ;
			B_Options_CAT.Enabled = true ;
			B_Options_LOG.Enabled = true ;
			B_Options_OFF.Enabled = true ;
			B_Options_SIM.Enabled = true ;
			
			B_SIZE.Enabled = true ;
			
			B_QSO_Mode.Enabled = m_QSL_Mode ;
			B_QSL_Mode.Enabled = !m_QSL_Mode ;
			
			// The MARS and HAM buttons work only while closed, so the callsign and log key cannot
			// change under an open log.
			B_MARS_Mode.Enabled = (!m_MARS_Mode && !m_OPEN_Mode) ;
			B_HAM_Mode.Enabled  = ( m_MARS_Mode && !m_OPEN_Mode) ;
			
			B_Search.Enabled = true ;
			
			COL_CALL.Enabled = true ;
			COL_CALL.ReadOnly = false ;
			
			B_ShowProperties.Enabled = true ;
			B_CLR.Enabled = true ;
			B_RowProperties.Enabled = true ;
			B_DataGridPosition.Enabled = true ;
			B_BindingNavigatorPosition.Enabled = true ;
			
			// This restores the Grid and Display buttons from the grid flag, which the B_ loop
			// above may have overridden.
			PerformGridDisplayMode () ;

			B_Test01.Enabled = true ;
			B_Test02.Enabled = true ;
			B_Test03.Enabled = true ;
			B_Test04.Enabled = true ;
			B_Send.Enabled = true ;
			B_TestProc.Enabled = true ;
			B_TestTypeString.Enabled = true ;
		}
		
		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------

		private void LoadOperatingMode()
		{    
			// Any value other than MARS or HAM clears the callsign but leaves the callsign box's
			// text as it was.
			switch (Globals.ConfigFile.GetParameter("BehaviorModes","OperatingMode"))
			{
				case "MARS":
				{
					m_MARS_Mode = true ;
					m_StationCallsign = Globals.ConfigFile.GetParameter("BehaviorModes","Current_MARS_Callsign");
					COL_STATION_CALLSIGN.Text = m_StationCallsign ;
					break ;
				}
				case "HAM":
				{
					m_MARS_Mode = false ;
					m_StationCallsign = Globals.ConfigFile.GetParameter("BehaviorModes","Current_HAM_Callsign");
					COL_STATION_CALLSIGN.Text = m_StationCallsign ;
					break;
				}
				default:
				{
					m_MARS_Mode = false ;
					m_StationCallsign = "" ;
					break;
				}
			}
		}

		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------

		private void LoadBehaviorModes()
		{
			// Only the exact value ON starts both timers and the UDP link. OFF, a missing value
			// and any other text stop them.
			switch (Globals.ConfigFile.GetParameter("BehaviorModes","Polling"))
			{
				case "ON":
				{
					TMR_FLDIGI_Polling.Enabled = true;
					TMR_DisplayPolling.Enabled = true ;
					Enable_UDP_CAT(true);
					break ;
				}
				case "OFF":
				{
					TMR_FLDIGI_Polling.Enabled = false;
					TMR_DisplayPolling.Enabled = false ;
					Enable_UDP_CAT(false);
					break ;
				}
				default:
				{
					TMR_FLDIGI_Polling.Enabled = false;
					TMR_DisplayPolling.Enabled = false ;
					Enable_UDP_CAT (false);					
					break ;
				}
			}
		}

		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------

		private void LoadSearchLogList()
		{
			// The pattern matches any non-empty key name in the search-logs section.
			ArrayList myKeys = Globals.ConfigFile.GetKeys(CalveTix.LogEdit_Form.c_SearchLogs,@"^.+$");
			
			m_SearchLogKeys = new ArrayList();
			foreach (string myKey in myKeys)
			{
				// A null or empty key ends the scan, so keys after it are not read.
				if (myKey == null)    break ;
				if (myKey.Length <= 0) break ;
			    m_SearchLogKeys.Add(myKey)  ;  
			}
			
			m_SearchLogFilenames = new ArrayList();
			foreach (string myKey in m_SearchLogKeys)
			{
				string myFilename = Globals.ConfigFile.GetParameter(CalveTix.LogEdit_Form.c_SearchLogs,myKey) ;
				// Keys blanked by SaveSearchlogList have empty values and are skipped, so removed
				// logs do not come back.
				if (myFilename != null)
					if (myFilename.Length > 0)
						m_SearchLogFilenames.Add(myFilename);
				
			}
		}
		
		/// <summary>
		/// Every existing key is blanked first, then the list is written out again under fresh
		/// names. With 2 filenames and 4 old keys, LOG1 and LOG2 hold the files and LOG3 and LOG4
		/// stay empty.
		/// </summary>
		private void SaveSearchlogList()
		{
			ArrayList myKeys = Globals.ConfigFile.GetKeys(CalveTix.LogEdit_Form.c_SearchLogs,@"^.+$");
			foreach (string myKey in myKeys)
			{
				if (myKey == null)    break ;
				if (myKey.Length <= 0) break ;
				
				Globals.ConfigFile.SetParameter(CalveTix.LogEdit_Form.c_SearchLogs,myKey,"") ;
			}
			
			int myIndex = 0;
			foreach (string myFilename in m_SearchLogFilenames)
			{
				myIndex ++;
				string myName = String.Format("LOG{0}",myIndex);
				Globals.ConfigFile.SetParameter(CalveTix.LogEdit_Form.c_SearchLogs,myName,myFilename);
			}
		}
		
		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------

		private void AddSearchLogListItems ( ref CheckedListBox theCheckedListBox)
		{
			// The chosen files are merged into the list without duplicates, and the list is saved
			// at once. The list box passed in is not touched here.
			string[] myList = DRADAVAN.Database.Select_Filenames () ;
			
			foreach (string myFilename in myList)
			{
				if (!m_SearchLogFilenames.Contains(myFilename)) 
					m_SearchLogFilenames.Add(myFilename);
			}
			SaveSearchlogList () ;
		}
		

		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------

		private bool DeleteSearchLogListItems ()
		{
			bool ErrorFound = false ;
			
			T_QueryDisplay.Clear () ;
			
			// The list is rebuilt from the checked items only, so unchecking an entry removes it.
			// The saved config and the display then follow that list.
			m_SearchLogFilenames .Clear ();
			foreach (string myFilename in CKLB_SearchLogList.CheckedItems)
				m_SearchLogFilenames.Add (myFilename);
			SaveSearchlogList () ;
			ShowSearchLoglist () ;
			
			return ErrorFound ;
		}

		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------

		private void ShowCurrentDatabaseFilename()
		{
			// The path that is finally kept is the one stored under LOG_ plus the station
			// callsign. For example, callsign TEST reads the key LOG_TEST.
			if (m_MARS_Mode) m_DatabaseFilename = Globals.ConfigFile.GetParameter("Files","MARS_Log");
			else             m_DatabaseFilename = Globals.ConfigFile.GetParameter("Files","HAM_Log");
		
			string myKey = String.Format("LOG_{0}",m_StationCallsign);
			m_DatabaseFilename = Globals.ConfigFile.GetParameter("Files",myKey);
			
			// When the key is empty, only the status changes, and the filename label keeps its
			// previous text.
			if (m_DatabaseFilename.Length > 0)
			{
				L_LogFilename.Text = "Log Filename="+ m_DatabaseFilename ;
				L_Status.Text = "Status=Database Successfully Selected" ;
			}
			else 
			{
				L_Status.Text = "Status=Database NOT Selected" ;
			}
			
			return ;
		}
		
		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------
		
		public void ToggleOpenClosedMode ()
		{
			m_OPEN_Mode = !m_OPEN_Mode ;
			PerformOpenClosedMode ();
		}
		
		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------
		
		public void PerformOpenClosedMode ()
		{
			// Each Perform method only redraws its label from the flag. The toggle and set methods
			// change the flag first.
			if (m_OPEN_Mode == false) 
			{
				L_OpenClosedMode.Text = "CLOSED";
				L_OpenClosedMode.ForeColor = Color.Green  ;
			}
			else 
			{
				if (m_OPEN_Mode == true)
				{
					L_OpenClosedMode.Text = "OPEN";
					L_OpenClosedMode.ForeColor = Color.Red  ;
				}
			}
		}

		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------
		
		public void  Toggle_MARS_HAM_Mode ()
		{
			m_MARS_Mode = !m_MARS_Mode ;
			Perform_MARS_HAM_Mode () ;
		}
		
		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------
		
		public void  Set_MARS_Mode ()
		{
			m_MARS_Mode = true ;
			Perform_MARS_HAM_Mode () ;
		}
		
		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------
		
		public void  Set_HAM_Mode ()
		{
			m_MARS_Mode = false ;
			Perform_MARS_HAM_Mode () ;
		}
		
		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------
		
		public void Perform_MARS_HAM_Mode ()
		{
			// Besides the label, switching mode selects the matching tab, stores the mode in the
			// config file and loads that mode's callsign into the station field.
			if (m_MARS_Mode == false)
			{
				L_MARS_HAM_Mode.Text = "HAM MODE";
				L_MARS_HAM_Mode.ForeColor = Color.Blue;
				TAB_Control.SelectTab("PG_QTH");
				Globals.ConfigFile.SetParameter("BehaviorModes","OperatingMode","HAM");
				m_StationCallsign = Globals.ConfigFile.GetParameter("BehaviorModes","Current_HAM_Callsign");
				COL_STATION_CALLSIGN.Text = m_StationCallsign ;
			}
			else 
			{
				if (m_MARS_Mode == true)
				{
					L_MARS_HAM_Mode.Text = "MARS MODE";
					L_MARS_HAM_Mode.ForeColor = Color.Red;
					TAB_Control.SelectTab("PG_MARS");
					Globals.ConfigFile.SetParameter("BehaviorModes","OperatingMode","MARS");
					m_StationCallsign = Globals.ConfigFile.GetParameter("BehaviorModes","Current_MARS_Callsign");
					COL_STATION_CALLSIGN.Text = m_StationCallsign ;
				}
			}
			
			// These lines repeat the EnableControls rule, so the buttons are right even without a
			// full refresh.
			B_MARS_Mode.Enabled = (!m_MARS_Mode && !m_OPEN_Mode) ;
			B_HAM_Mode.Enabled  = ( m_MARS_Mode && !m_OPEN_Mode) ;
		}
		
		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------
		
		public void Toggle_QSL_QSO_Mode ()
		{
			m_QSL_Mode = !m_QSL_Mode ;
			Perform_QSL_QSO_Mode () ;
		}
		
		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------
		
		public void Set_QSL_Mode ()
		{
			m_QSL_Mode = true;
			Perform_QSL_QSO_Mode () ;
		}
		
		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------
		
		public void Set_QSO_Mode ()
		{
			m_QSL_Mode = false;
			Perform_QSL_QSO_Mode () ;
		}
		
		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------
		
		public void Perform_QSL_QSO_Mode ()
		{
			if (m_QSL_Mode == false)
			{
				L_QSO_QSL_Mode.Text = "QSO MODE";
				L_QSO_QSL_Mode.ForeColor = Color.Blue;
			}
			else 
			{
				if (m_QSL_Mode == true)
				{
					L_QSO_QSL_Mode.Text = "QSL MODE";
					L_QSO_QSL_Mode.ForeColor = Color.Orange;
				}
			}
			
			// Only the button for the mode that is not active can be pressed.
			B_QSO_Mode.Enabled = m_QSL_Mode ;
			B_QSL_Mode.Enabled = !m_QSL_Mode ;
		}
		
		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------
		
		public void ToggleEditViewMode ()
		{
			m_EDIT_Mode = !m_EDIT_Mode ;
			PerformEditViewMode ();
		}
		
		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------
		
		public void SelectEditMode ()
		{
			m_EDIT_Mode = true ;
			PerformEditViewMode ();
		}
		
		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------
		
		public void SelectViewMode ()
		{
			m_EDIT_Mode = false ;
			PerformEditViewMode ();
		}
		
		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------

		public void PerformEditViewMode ()
		{
			if (m_EDIT_Mode == false) 
			{
				L_EditViewMode.Text = "VIEW MODE";
				L_EditViewMode.ForeColor = Color.Green ;
			}
			else 
			{
				if (m_EDIT_Mode == true)
				{
					L_EditViewMode.Text = "EDIT MODE";
					L_EditViewMode.ForeColor = Color.Red  ;
				}
			}
		}
		
		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------
		
		public void ToggleGridDisplayMode ()
		{
			m_GRID_Mode = !m_GRID_Mode ;
			PerformGridDisplayMode ();
		}
		
		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------
		
		public void SetGridMode ()
		{
			m_GRID_Mode = true ;
			PerformGridDisplayMode ();
		}
		
		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------

		public void SetDisplayMode ()
		{
			m_GRID_Mode = false ;
			PerformGridDisplayMode ();
		}
		
		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------

		public void PerformGridDisplayMode ()
		{
			// Either the text display or the grid is brought to the front, and the button for the
			// view now showing is disabled.
			if (m_GRID_Mode == false) 
			{
				T_Display.BringToFront ();
				
				B_Grid.Enabled    = true ;
				B_Display.Enabled = false ;
				L_Display.Text = "Display:" ;
				
			}
			else 
			{
				if (m_GRID_Mode == true)
				{
					m_DataGrid.BringToFront();
					
					B_Grid.Enabled = false ;
					B_Display.Enabled = true ;
					L_Display.Text = "DataGrid:" ;
				
				}
			}
		}
		
		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------
		
		public void ToggleDirtyCleanMode ()
		{
			m_DIRTY_Mode = !m_DIRTY_Mode ;
			PerformDirtyCleanMode ();
		}
		
		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------

		public void PerformDirtyCleanMode ()
		{
			if (m_DIRTY_Mode == false) 
			{
				L_DirtyCleanMode.Text = "UNCHANGED";
				L_DirtyCleanMode.ForeColor = Color.Green;
			}
			else 
			{
				if (m_DIRTY_Mode == true)
				{
					L_DirtyCleanMode.Text = "CHANGED";
					L_DirtyCleanMode.ForeColor = Color.Red ;
				}
			}
		}
		
		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------
		
		private void  SelectDB ( ref string myStatus, ref string myError )
		{
			m_DatabaseFilename = Database.Select_Filename(null);

			// The chosen path is stored under the current callsign's key.
			// ShowCurrentDatabaseFilename then reads it back, so the labels come from the config
			// file.
			if (m_DatabaseFilename != String.Empty)
			{
				L_LogFilename.Text = "Log Filename="+ m_DatabaseFilename ;
				L_Status.Text = "Status=Database Successfully Selected" ;
				
				string myKey = String.Format("LOG_{0}",m_StationCallsign);
				Globals.ConfigFile.SetParameter("Files",myKey,m_DatabaseFilename);
				
				ShowCurrentDatabaseFilename () ;
				myError = "";
			}
			else 
			{
				// When nothing is chosen, the label shows the empty path and the error text
				// includes the data-source error name.
				L_LogFilename.Text = "Log Filename="+ m_DatabaseFilename ;
				L_Status.Text = "Status=Database NOT Selected" ;
				myError = String.Format("No Database Name Given {0}",DatabaseError.DataSourceError.ToString()) ;
			}
		}

		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------
		
		private void  CreateNewDB ()
		{
			base.DisplayFunction("Create Mew Database",null) ;
			
			string theResultString = "";
			
			// The return code and result text are not used here. Only the function display and the
			// status reset show anything.
			int result = CreateNewDB ( ref theResultString);
			
			base.DisplayStatusError(null,null);
		}

		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------
		
		private int CreateNewDB( ref string theResult )
		{
			// Returns 0 when created, 1 when creation failed, and 2 when no file was chosen. A
			// cancelled dialog hits both checks, so it returns 2 with both lines in the result.
			int    theReturnCode = 0 ;
			bool   isCreated     = false ;

			string    Filename = "";

			SaveFileDialog openFileDialog1 = new SaveFileDialog();
			
			openFileDialog1.RestoreDirectory = true ;
			// The dialog starts in the configured default log folder, and the filter accepts both
			// database extensions.
			openFileDialog1.InitialDirectory = Globals.ConfigFile.GetParameter("Files","DefaultLogDirectory");
			
			openFileDialog1.Title = "Create File: HRD5 Log DB";
			openFileDialog1.Filter = "HRD5 Log DB|*.MDB; *.ACCDB" ;
			
			if(openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				Filename = openFileDialog1.FileName ;
				isCreated = LogManager.Create_EmptyLog_HRD5 (Filename);
			}
			
			if (!isCreated)
			{
				theResult = theResult + String.Format("Database ={0} NOT Created\r\n",Filename);
				theReturnCode = 1;			
			}
			
			if (Filename.Length <= 0)
			{
				theResult = theResult + String.Format("NO Database Filename Was Selected\r\n");
				theReturnCode = 2;
			}

			return theReturnCode ;
		}
		
		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------
		
		private void  Undo_DB ( ref string   theResult )
		{
			DataRowState theState;
			
			// The QSOs to be dropped are left first, as Undo_QSO does, so the grid never points past its rows
			while (m_BindingSource.Position > 0 && ((DataRowView) m_BindingSource.Current).Row.RowState == DataRowState.Added) m_BindingSource.MovePrevious () ;

			foreach (DataTable dt in m_DataSet.Tables)
			{
				// A copy of the rows is walked, because RejectChanges on an added row removes it
				// from the table while the loop runs.
				foreach (DataRow r in new ArrayList(dt.Rows))
				{
					theState = r.RowState ;							
					// Every state gets the same treatment: pending edits are cancelled and the row
					// returns to its last accepted values, so added rows go away and deleted ones
					// come back.
					switch (theState)
					{
						case ( DataRowState.Added ):
						{
							r.CancelEdit() ;
							r.RejectChanges();
								
							break;
						}
						case ( DataRowState.Deleted ):
						{
							r.CancelEdit() ;
							r.RejectChanges() ;
							
							break;
						}
						case ( DataRowState.Detached ):
						{
							r.CancelEdit() ;
							r.RejectChanges();
							
							break;
						}
						case ( DataRowState.Modified ):
						{
							r.CancelEdit() ;
							r.RejectChanges();
							break;
						}
						case ( DataRowState.Unchanged ):
						{
							r.CancelEdit() ;
							r.RejectChanges();

							break;
						}
					}
				}
			}
			// The fields are read again from the record; Mono does not refresh them on RejectChanges
			m_BindingSource.ResetBindings(false);
			// Only the dirty flag is cleared. Edit mode is left as it was, and EnableControls then
			// redraws the buttons.
			m_DIRTY_Mode = false ;
			PerformDirtyCleanMode () ;
			EnableControls () ;
		}

		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------
		
		private DatabaseError SaveDB ( ref string theResultString, ref DataSet thedataSet, string theDatabaseFilename)
		{
			// The dirty and edit flags are cleared only when the save succeeds. The caller has
			// to check the returned value to learn whether anything was written.
			DatabaseError myDatabaseError = DRADAVAN.Adapter.Save_DataSet_to_Database ( ref theResultString, ref thedataSet, theDatabaseFilename);
			if (myDatabaseError == DatabaseError.OK)
			{
				m_DIRTY_Mode = false;
				PerformDirtyCleanMode ();

				m_EDIT_Mode = false ;
				PerformEditViewMode();
			}

			EnableControls () ;

			return myDatabaseError ;
		}

		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------
		
		private void  OpenDB ( ref string myStatus, ref string myError )
		{
			string theResultString = "" ;
			
			// The core OpenDB fills m_DataSet from the current log path, which SelectDB or
			// ShowCurrentDatabaseFilename set earlier.
			DatabaseError myDatabaseError = OpenDB ( ref theResultString, ref m_DataSet, m_DatabaseFilename);
			// On success the navigator jumps to the last record. On failure only the error text is
			// set.
			if (myDatabaseError == DatabaseError.OK) BN_QSO.MoveLastItem.PerformClick ();
			
			if (myDatabaseError != DatabaseError.OK) myError = DRADAVAN.Database.DatabaseError_Message (myDatabaseError );
		}
		
		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------
		
		private DatabaseError OpenDB ( ref string theResult, ref DataSet theDataSet, string theDatabaseFilename)
		{
			// The load must succeed before keys, captions and edits are applied. A failure returns
			// at once with the reason added to the result text.
			LogType theLogType = LogManager.Get_LogType(theDatabaseFilename);
			DatabaseError theDatabaseError = DRADAVAN.Adapter.Load_DataSet_From_Database(ref theResult, ref theDataSet, theDatabaseFilename);
			if (theDatabaseError != DatabaseError.OK)
			{
				if (theDatabaseError == DatabaseError.DataSourceError) theResult = theResult + String.Format("No Database Filename Given\r\n");
				else theResult = theResult + String.Format("Invalid Database Filename\r\n");
				theResult = theResult + String.Format(" {0}\r\n", theDatabaseError.ToString ());
			
				return theDatabaseError ;
			}

			// Keys are set before the captions and EditDataSet, so the later steps see tables with
			// their primary keys in place.
			IdentifyDataSetPrimaryKeys (ref theDataSet);
			
			for (int i = 0 ; i < theDataSet.Tables.Count; i ++)
			{
				DataTable dt = theDataSet.Tables[i] ;
				RenameCaptions(dt);
			}
			
			// The status from EditDataSet becomes the return value, replacing the load status.
			theDatabaseError = EditDataSet ( ref theResult, ref theDataSet);
			
			// Only HRD5 logs fill the lists and switch the form to open mode. Other types load
			// data but leave the flags as they were.
			if (LogManager.Get_LogType(theDatabaseFilename) == LogType.HRD5)
			{
				int myLookbackDays ;
				// An empty lookback box, or text that is not a whole number, means 90 days.
				if (T_Lookback.Text.Length <= 0) myLookbackDays = 90 ; 
				else if (!Int32.TryParse(T_Lookback.Text, out myLookbackDays)) myLookbackDays = 90 ;
				
				ArrayList myItems ;

				// For example, 30 in the lookback box limits the three lists to entries from the
				// last 30 days. Empty or non-numeric text gives 90.
				TimeSpan myLookback = new TimeSpan(myLookbackDays,0,0,0);
				myItems = LogManager.Get_NCS_Callsign_List ( ref theResult, m_DatabaseFilename, myLookback);
				// The callsign and designator lists are sorted before filling their boxes. The
				// off-air list keeps the order in which it was returned.
				myItems.Sort();
				GUI.PopulateComboBox(ref CB_NCS_CALLSIGNS,ref myItems);

				myItems = LogManager.Get_NET_Designator_List ( ref theResult, m_DatabaseFilename, myLookback);
				myItems.Sort();
				GUI.PopulateComboBox(ref CB_NET_DESIGNATORS,ref myItems);

				myItems = LogManager.Get_OFF_AIR_Activity_List ( ref theResult, m_DatabaseFilename, myLookback);
				GUI.PopulateComboBox(ref CB_OFF_AIR_ACTIVITIES,ref myItems);
				
				// After a load, the log is open, shown as a grid, unchanged and in view mode.
				// EnableControls then applies that state to every control.
				m_OPEN_Mode = true ;
				PerformOpenClosedMode();
				
				m_GRID_Mode = true ;
				PerformGridDisplayMode ();
				
				m_DIRTY_Mode = false ;
				PerformDirtyCleanMode ();
			
				m_EDIT_Mode = false ;
				PerformEditViewMode ();

				EnableControls () ;
			}
							
			return theDatabaseError ;
		}
		
		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------
		
		private void ReorderColumns ( DataTable theDataTable, ArrayList theNameList)
		{
			// Each named column moves to its index in the list. For example, the list B, A puts B
			// at 0 and A at 1, and the rest follow.
			for ( int i = 0; i < theNameList.Count ; i ++)
				theDataTable.Columns[(string) theNameList[i]].SetOrdinal(i);
		}
		
		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------
		
		private void RenameCaptions ( DataTable theDataTable)
		{
			for (int i = 0; i < theDataTable.Columns.Count; i ++)
			{
				DataColumn theColumn = theDataTable.Columns[i];
				// Only COL_ columns get a new caption, with the prefix dropped: COL_CALL is shown
				// as CALL.
				if (theColumn.ColumnName.StartsWith( "COL_" )) 
					theColumn.Caption = theColumn.ColumnName.Substring("COL_".Length);
			}
		}

		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------
		
		private void IdentifyDataSetPrimaryKeys ( ref DataSet theDataSet)
		{
			// A null DataSet is ignored. Otherwise each table is handed to
			// IdentifyDataTablePrimaryKeys in turn.
			if (theDataSet == null) return ;
			
			for ( int i = 0; i < theDataSet.Tables.Count; i ++)
			{
				DataTable theDataTable = theDataSet.Tables[i];
				IdentifyDataTablePrimaryKeys( ref theDataTable);
			}
		}
	}
}
