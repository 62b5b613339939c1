/*
 * Handles the log-editing form's menu, binding-navigator and button clicks, each one passing the
 * work to a method of the same partial class or of the DRADAVAN library. Most handlers follow one
 * shape: DisplayFunction names the action, the worker either fills status and error strings by ref
 * or returns a DatabaseError or AppStartCode that is turned into text, and DisplayStatusError
 * shows the outcome. The two-way mode buttons and the signal level and UDP polling buttons read
 * the click position through GetButtonHorizontalPartition to choose between setting, toggling and
 * resetting. The handlers share the form's m_DataSet, m_DatabaseFilename, binding source, mode
 * flags and search log list, and they read file locations from Globals.ConfigFile.
 */
namespace CalveTix {
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.IO;
  using System.Windows.Forms;

  using DRADAVAN;

  public partial class LogEdit_Form : BasicApp {

    /// <summary>
    /// Opens the configuration file through Globals.ConfigFile.Edit with an empty argument and
    /// checks no result, then ends with the no-argument DisplayStatusError, as most handlers here
    /// do.
    /// </summary>
    private void MSI_Configure_EditConfigFile_Click(object sender, EventArgs e) {

      DisplayFunction("Edit Configuration File");
      Globals.ConfigFile.Edit("");
      DisplayStatusError();
    }
    /// <summary>
    /// The reset is delegated entirely to MainMenu_Tools_ResetConfigFile; DisplayFunction runs
    /// first so the label names the action before any work starts.
    /// </summary>
    private void MSI_Configure_ResetConfigFile_Click(object sender, EventArgs e) {

      DisplayFunction("Reset Configuration File");
      MainMenu_Tools_ResetConfigFile();
      DisplayStatusError();
    }
    /// <summary>
    /// Both credential handlers pass a caption and a short service key ("LOTW" or "QRZ") to
    /// ConfigureLogonCredentials, which does all the work; neither calls DisplayFunction or
    /// DisplayStatusError here.
    /// </summary>
    private void MSI_Configure_ARRL_LoTW_Login_Click(object sender, EventArgs e) {

      ConfigureLogonCredentials("ARRL LoTW Login Credentials", "LOTW");
    }
    private void MSI_Configure_QRZ_Login_Click(object sender, EventArgs e) {

      ConfigureLogonCredentials("QRZ.com XML Login Credentials", "QRZ");
    }
    private void MSI_Configure_Station_Click(object sender, EventArgs e) {

      DisplayFunction("Configure Station Information");

      // Status and error start empty and are passed by ref so that ConfigureStation can fill
      // either one; DisplayStatusError then shows whatever came back.
      string myStatus = "";
      string myError = "";

      ConfigureStation(ref myStatus, ref myError);

      DisplayStatusError(myStatus, myError);
    }
    private void MSI_Configure_Emissions_Click(object sender, EventArgs e) {

      DisplayFunction("Configure Emission Mode Codes");

      string appname = "EXCEL.EXE";
      // The path is plain concatenation of Globals.ConfigFileDirectory and the
      // "Files"/"EmissionDatabase" parameter, so the directory value must already end with a
      // separator; the surrounding quotes keep a path containing spaces as one argument.
      string arguments = "\"" + Globals.ConfigFileDirectory + Globals.ConfigFile.GetParameter("Files", "EmissionDatabase") + "\"";

      // Process.Start throws if the program cannot be started, and in that case DisplayStatusError
      // below is not reached.
      System.Diagnostics.Process.Start(appname, arguments);

      DisplayStatusError();
    }
    private void MSI_Configure_Frequencies_Click(object sender, EventArgs e) {

      DisplayFunction("Configure Frequency Bands and Designators");

      string appname = "EXCEL.EXE";
      // Same launch as the emission handler, but for the "FrequencyDatabase" entry of the "Files"
      // section.
      string arguments = "\"" + Globals.ConfigFileDirectory + Globals.ConfigFile.GetParameter("Files", "FrequencyDatabase") + "\"";

      System.Diagnostics.Process.Start(appname, arguments);

      DisplayStatusError();
    }
    private void MSI_ImportExport_Click(object sender, EventArgs e) {

      StartLogConverter();
    }
    private void BN_QSO_AddNewQSO_Click(object sender, EventArgs e) {

      DisplayFunction("Add New QSO");

      string myStatus = "";
      // m_DataSet is passed by ref so that AddNewQSO works on the form's own data set; myStatus is
      // filled, but the no-argument DisplayStatusError below does not receive it.
      AddNewQSO(ref myStatus, ref m_DataSet);

      DisplayStatusError();
    }
    private void BN_QSO_DeleteQSO_Click(object sender, EventArgs e) {

      DisplayFunction("Delete QSO");

      string myStatus = "";
      // Save_QSO runs before the position-changed handler is called by hand, so that handler sees
      // the row state Save_QSO leaves behind.
      Save_QSO(ref myStatus);
      // Mono's BindingSource moves off a deleted last row without raising PositionChanged
      BindingSource_PositionChanged_EventHandler(m_BindingSource, e);

      DisplayStatusError();
    }
    private void BN_QSO_OpenDB_Click(object sender, EventArgs e) {

      DisplayFunction("Open and Load DB Into DataSet and DataGrid");

      string myStatus = "";
      string myError = "";

      // OpenDB reports through two ref strings; B_OpenDB_Click below performs the same sequence.
      OpenDB(ref myStatus, ref myError);

      DisplayStatusError(myStatus, myError);
    }
    private void BN_QSO_SaveDB_Click(object sender, EventArgs e) {

      DisplayFunction("Save DB Changes");

      DatabaseError result;
      string myStatus = "";
      string myError = "";
      string myErrorMessage = "";

      // Saves through the DRADAVAN adapter using m_DataSet and m_DatabaseFilename, whereas
      // B_SaveDB_Click goes through the form's SaveDB method instead.
      result = DRADAVAN.Adapter.Save_DataSet_to_Database(ref myStatus, ref m_DataSet, m_DatabaseFilename);

      // A nonzero DatabaseError is turned into text by Database.DatabaseError_Message; the zero
      // value leaves the message empty.
      if (result != 0) myErrorMessage = Database.DatabaseError_Message(result);

      DisplayStatusError(myError, myErrorMessage);
    }
    private void BN_QSO_UndoDB_Click(object sender, EventArgs e) {

      DisplayFunction("Undo DB Changes");

      DatabaseError result;
      string myStatus = "";
      string myError = "";
      string myErrorMessage = "";

      // Undo_DB reports through myStatus only and returns no error code.
      Undo_DB(ref myStatus);

      result = DatabaseError.OK;

      if (result != 0) myErrorMessage = Database.DatabaseError_Message(result);

      DisplayStatusError(myError, myErrorMessage);
    }
    private void BN_QSO_SaveQSO_Click(object sender, EventArgs e) {

      DisplayFunction("Undo DB Changes");

      string myStatus = "";
      Save_QSO(ref myStatus);

      DisplayStatusError();

    }
    private void BN_QSO_UndoQSO_Click(object sender, EventArgs e) {

      DisplayFunction("Undo QSO");

      string myStatus = "";
      Undo_QSO(ref myStatus);

      DisplayStatusError();

    }
    private void DataGrid_CellChanged_EventHandler(object sender, EventArgs e) {

      // Every grid cell change is forwarded with the same sender and arguments to
      // Handle_DataGrid_CellChanged.
      Handle_DataGrid_CellChanged(sender, e);

    }
    private void B_NewDB_Click(object sender, EventArgs e) {

      DisplayFunction("Undo QSO");

      // CreateNewDB takes no status strings, so only the no-argument DisplayStatusError follows
      // it.
      CreateNewDB();

      DisplayStatusError();
    }
    private void B_SelectDB_Click(object sender, EventArgs e) {

      DisplayFunction("Select Database");

      string myStatus = "";
      string myError = "";

      // SelectDB reports through both ref strings; opening the selected file is a separate step,
      // done by B_OpenDB_Click.
      SelectDB(ref myStatus, ref myError);

      DisplayStatusError(myStatus, myError);
    }
    private void B_OpenDB_Click(object sender, EventArgs e) {

      DisplayFunction("Open Database, Load Into DataSet and DataGrid");

      string myStatus = "";
      string myError = "";

      OpenDB(ref myStatus, ref myError);

      DisplayStatusError(myStatus, myError);
    }
    private void B_CloseDB_Click(object sender, EventArgs e) {

      DisplayFunction("Close Database");

      // The controls are reset first and EnableControls runs afterwards, so the enabled states are
      // worked out from the reset form, not from the form as it was before.
      ResetControls();
      EnableControls();

      DisplayStatusError();

    }
    private void B_SaveDB_Click(object sender, EventArgs e) {

      DisplayFunction("Save Database Changes");

      DatabaseError result;
      string myStatus = "";
      string myError = "";
      string myErrorMessage = "";

      // The DatabaseError from SaveDB is turned into text the same way as in BN_QSO_SaveDB_Click.
      result = SaveDB(ref myStatus, ref m_DataSet, m_DatabaseFilename);

      if (result != 0) myErrorMessage = Database.DatabaseError_Message(result);

      DisplayStatusError(myError, myErrorMessage);
    }
    private void B_UndoDB_Click(object sender, EventArgs e) {

      DisplayFunction("Undo Database Changes");

      string myStatus = "";

      Undo_DB(ref myStatus);
      DisplayStatusError();
    }
    private void B_Save_QSO_Click(object sender, EventArgs e) {

      DisplayFunction("Save QSO");

      string myStatus = "";

      Save_QSO(ref myStatus);
      DisplayStatusError();

    }
    private void B_Undo_QSO_Click(object sender, EventArgs e) {

      DisplayFunction("Undo QSO");

      string myStatus = "";

      Undo_QSO(ref myStatus);
      DisplayStatusError();

    }
    private void B_Clear_QSO_Click(object sender, EventArgs e) {

      DisplayFunction("Clear QSO");

      string myStatus = "";

      // m_DataSet is passed by ref along with the status string when the entry fields are cleared.
      ClearFormFields(ref myStatus, ref m_DataSet);

      DisplayStatusError();
    }
    private void B_PrintQSL_Click(object sender, EventArgs e) {

      string identifier = "QSL Printer";
      DisplayFunction(string.Format("Start {0}", identifier));

      string myStatus = "";
      string myError = "";

      // Print_QSL runs whatever Start_QSL_Printer returned; the start code is reported only
      // afterwards, through DisplayApplicationStatus, which receives the status and error strings
      // by ref together with the identifier.
      AppStartCode result = Start_QSL_Printer();
      Print_QSL();

      DisplayApplicationStatus(ref myStatus, ref myError, identifier, result);

      DisplayStatusError(myStatus, myError);
    }
    private void B_Grid_Click(object sender, EventArgs e) {

      DisplayFunction("Set GRID Mode");

      SetGridMode();
      DisplayStatusError();
    }
    private void B_Display_Click(object sender, EventArgs e) {

      DisplayFunction("Set DISPLAY Mode");

      SetDisplayMode();
      DisplayStatusError();
    }
    private void B_Grid_or_Display_Click(object sender, EventArgs e) {

      // The button's width is split into three bands by click position: left band forces GRID,
      // right band forces DISPLAY, and the middle band (or any other value returned) toggles. A
      // Click without mouse data takes the band from where the pointer is on the button.
      switch (GetButtonHorizontalPartition(sender, e, 3)) {

        case 0:

          DisplayFunction("Set GRID Mode");
          SetGridMode();

          break;

        case 1:
        default:

          DisplayFunction("Toggle GRID / DISPLAY Mode");
          ToggleGridDisplayMode();

          break;

        case 2:

          DisplayFunction("Set DISPLAY Mode");
          SetDisplayMode();

          break;
      }

      DisplayStatusError();
    }
    private void B_QSL_Mode_Click(object sender, EventArgs e) {

      DisplayFunction("Set QSL Mode");

      Set_QSL_Mode();
      DisplayStatusError();
    }
    private void B_QSO_Mode_Click(object sender, EventArgs e) {

      DisplayFunction("Set QSO Mode");

      Set_QSO_Mode();
      DisplayStatusError();
    }
    private void B_Toggle_QSO_QSL_Mode_Click(object sender, EventArgs e) {

      // The left band sets QSO mode, the right band sets QSL mode, and the middle band or any
      // other returned value toggles between them.
      switch (GetButtonHorizontalPartition(sender, e, 3)) {

        case 0:

          DisplayFunction("Set QSO Mode");

          Set_QSO_Mode();

          break;

        case 1:
        default:

          DisplayFunction("Toggle QSO / QSL Mode");

          Toggle_QSL_QSO_Mode();

          break;

        case 2:

          DisplayFunction("Set QSL Mode");

          Set_QSL_Mode();

          break;
      }

      DisplayStatusError();
    }
    private void B_Toggle_Edit_View_Mode_Click(object sender, EventArgs e) {

      // Left band selects EDIT, right band selects VIEW, middle or any other band toggles.
      switch (GetButtonHorizontalPartition(sender, e, 3)) {

        case 0:

          DisplayFunction("Select EDIT Mode");

          SelectEditMode();

          break;

        case 1:
        default:

          DisplayFunction("Toggle EDIT / VIEW Mode");

          ToggleEditViewMode();

          break;

        case 2:

          DisplayFunction("Select VIEW Mode");

          SelectViewMode();

          break;
      }

      DisplayStatusError();
    }
    private void B_MARS_Mode_Click(object sender, EventArgs e) {

      DisplayFunction("Set MARS Mode");

      Set_MARS_Mode();
      // ShowCurrentDatabaseFilename follows the mode change so the filename shown reflects the
      // state after Set_MARS_Mode; all three MARS/HAM handlers keep this order.
      ShowCurrentDatabaseFilename();

      DisplayStatusError();
    }
    private void B_HAM_Mode_Click(object sender, EventArgs e) {

      DisplayFunction("Set HAM Mode");

      Set_HAM_Mode();
      ShowCurrentDatabaseFilename();

      DisplayStatusError();
    }
    private void B_Toggle_MARS_HAM_Mode_Click(object sender, EventArgs e) {

      // The left band forces MARS, the right band forces HAM, and the middle band or any other
      // value toggles; each branch refreshes the filename display after switching.
      switch (GetButtonHorizontalPartition(sender, e, 3)) {

        case 0:

          DisplayFunction("Set MARS Mode");

          Set_MARS_Mode();
          ShowCurrentDatabaseFilename();

          break;

        case 1:
        default:

          DisplayFunction("Toggle MARS / HAM Mode");

          Toggle_MARS_HAM_Mode();
          ShowCurrentDatabaseFilename();

          break;

        case 2:

          DisplayFunction("Set HAM Mode");

          Set_HAM_Mode();
          ShowCurrentDatabaseFilename();

          break;
      }

      DisplayStatusError();
    }
    private void B_ShowProperties_Click(object sender, EventArgs e) {

      DisplayFunction("Show Row Status");

      DatabaseError result;
      string myStatus = "";
      string myError = "";
      string myErrorMessage = "";

      // DataGrid_ShowPosition and Show_DataSet_RowStatus share the same myStatus by ref, so the
      // row-status call receives whatever text the position call left in it;
      // B_DataGridPosition_Click below repeats this sequence.
      DataGrid_ShowPosition(ref myStatus, ref m_DataGrid);

      result = DRADAVAN.Adapter.Show_DataSet_RowStatus(ref myStatus, ref m_DataSet, 99);

      if (result != 0) myErrorMessage = Database.DatabaseError_Message(result);

      DisplayStatusError(myError, myErrorMessage);
    }
    private void B_CLR_Click(object sender, EventArgs e) {

      DisplayFunction("Clear Display Area");

      // Only the display text box is emptied; the data set and the grid are left untouched.
      T_Display.Text = "";

      DisplayStatusError();
    }
    private void B_DataGridPosition_Click(object sender, EventArgs e) {

      DisplayFunction("Display Data Grid Properties");

      DatabaseError result;
      string myStatus = "";
      string myError = "";
      string myErrorMessage = "";

      DataGrid_ShowPosition(ref myStatus, ref m_DataGrid);
      result = DRADAVAN.Adapter.Show_DataSet_RowStatus(ref myStatus, ref m_DataSet, 99);

      if (result != 0) myErrorMessage = Database.DatabaseError_Message(result);

      DisplayStatusError(myError, myErrorMessage);
    }
    private void B_BindingNavigatorPosition_Click(object sender, EventArgs e) {

      DisplayFunction("Display Binding Navigator Properties");

      DatabaseError result;
      string myStatus = "";
      string myError = "";
      string myErrorMessage = "";

      // Same pattern as the grid version, but the position comes from the BN_QSO binding
      // navigator, which is passed by ref.
      BindingNavigator_ShowPosition(ref myStatus, ref BN_QSO);
      result = DRADAVAN.Adapter.Show_DataSet_RowStatus(ref myStatus, ref m_DataSet, 99);

      if (result != 0) myErrorMessage = Database.DatabaseError_Message(result);

      DisplayStatusError(myError, myErrorMessage);
    }
    private void B_RowProperties_Click(object sender, EventArgs e) {

      DisplayFunction("Display Current Row Properties");

      DatabaseError result;
      string myStatus = "";
      string myError = "";
      string myErrorMessage = "";

      // DisplayRowProperties returns its text, which replaces the empty myStatus before the
      // row-status call receives it by ref.
      myStatus = DisplayRowProperties();

      result = DRADAVAN.Adapter.Show_DataSet_RowStatus(ref myStatus, ref m_DataSet, 99);

      if (result != 0) myErrorMessage = Database.DatabaseError_Message(result);

      DisplayStatusError(myError, myErrorMessage);
    }
    private void B_AutoFill_Click(object sender, EventArgs e) {

      DisplayFunction("Auto Fill QSO Parameters");

      string myStatus = "";
      string myError = "";

      // Auto-fill reports through both ref strings, and both are then displayed.
      PerformAutoFill(ref myStatus, ref myError);

      DisplayStatusError(myStatus, myError);
    }
    private void B_NOW_ON_and_OFF_Click(object sender, EventArgs e) {

      DisplayFunction("Set Time ON and Time OFF to NOW");

      Set_NOW_ON_and_OFF();
      DisplayStatusError();
    }
    private void B_NOW_ON_Click(object sender, EventArgs e) {

      DisplayFunction("Set Time ON to NOW");

      Set_NOW_ON();
      DisplayStatusError();
    }
    private void B_OFF_EQ_ON_Click(object sender, EventArgs e) {

      DisplayFunction("Set Time OFF Equal to Time ON");

      Set_OFF_EQ_ON();
      DisplayStatusError();
    }
    private void B_NOW_OFF_Click(object sender, EventArgs e) {

      DisplayFunction("Set Time OFF to NOW");

      Set_NOW_OFF();
      DisplayStatusError();
    }
    private void B_ON_at_00_Click(object sender, EventArgs e) {

      DisplayFunction("Set Time On Minutes to 00, Round Down if Necessary");


      Set_Time_ON_at_00();
      DisplayStatusError();
    }
    private void B_ON_at_30_Click(object sender, EventArgs e) {

      DisplayFunction("Set Time On Minutes to 30, Round Up if Necessary");

      Set_Time_ON_at_30();
      DisplayStatusError();

    }
    private void B_OFF_at_00_Click(object sender, EventArgs e) {

      DisplayFunction("Set Time Off Minutes to 00, Round Down if Necessary");


      Set_Time_OFF_at_00();
      DisplayStatusError();
    }
    private void B_OFF_at_30_Click(object sender, EventArgs e) {

      DisplayFunction("Set Time Off Minutes to 30, Round Up if Necessary");

      Set_Time_OFF_at_30();
      DisplayStatusError();
    }
    private void B_Duration_30_Minutes_Click(object sender, EventArgs e) {

      DisplayFunction("Set QSO Duration to 30 Minutes on Hour or Half Hour Boundary");

      SetDuration_30_Minutes();
      DisplayStatusError();
    }
    private void B_Duration_1_Hour_Click(object sender, EventArgs e) {

      DisplayFunction("Set QSO Duration to 1 Hour on Hour or Half Hour Boundary");

      SetDuration_1_Hour();

      DisplayStatusError();
    }
    private void B_GrabFreqAndMode_Click(object sender, EventArgs e) {

      DisplayFunction("Grab Frequency and Mode");

      GrabTransceiverFrequencyAndMode();
      DisplayStatusError();
    }
    private void B_GrabFreqAndModeSplit_Click(object sender, EventArgs e) {

      DisplayFunction("Grab Frequency and Mode Split");

      GrabTransceiverFrequencyAndModeSplit();
      DisplayStatusError();
    }
    private void B_GrabDigitalMode_Click(object sender, EventArgs e) {

      DisplayFunction("Grab Digital Mode");

      Grab_FLDIGI_DigitalMode();
      DisplayStatusError();
    }
    private void B_GrabSignalLevel_Click(object sender, EventArgs e) {


      // With two bands, the left band resets the signal level, and the right band or any other
      // returned value grabs it.
      switch (GetButtonHorizontalPartition(sender, e, 2)) {

        case 0:

          DisplayFunction("Reset Signal Level");

          ResetSignalLevel();

          break;

        case 1:
        default:

          DisplayFunction("Grab Signal Level");

          GrabSignalLevel();

          break;
      }

      DisplayStatusError();
    }
    private void B_Decode_MARS_QSO_Options_Click(object sender, EventArgs e) {

      DisplayFunction("Decode MARS QSO Options From Comment and Notes");

      // Notes and comment are joined with a comma into one string before decoding; if both fields
      // are empty, the decoder receives just ",".
      DecodeNotesAndComments(COL_NOTES.Text + "," + COL_COMMENT.Text);
      DisplayStatusError();
    }
    private void B_Clear_MARS_QSO_Options_Click(object sender, EventArgs e) {

      DisplayFunction("Clear MARS QSO Options");

      // Clearing the options and then applying them pushes the cleared state through the same path
      // that B_Apply_MARS_QSO_Options_Click uses.
      Clear_MARS_QSO_Options();
      Apply_MARS_QSO_Options();

      DisplayStatusError();
    }
    private void B_Apply_MARS_QSO_Options_Click(object sender, EventArgs e) {

      DisplayFunction("Apply MARS QSO Options");

      Apply_MARS_QSO_Options();
      DisplayStatusError();
    }
    private void B_SetRig_Click(object sender, EventArgs e) {

      DisplayFunction("Set Rig");

      string myStatus = "";

      SetRig(ref myStatus);

      DisplayStatusError();
    }
    private void B_SetStation_Click(object sender, EventArgs e) {

      DisplayFunction("Set Station");

      string myStatus = "";

      SetStation(ref myStatus);

      DisplayStatusError();

    }
    private void B_SaveConfiguration_Click(object sender, EventArgs e) {

      DisplayFunction("Configure Station");

      string myStatus = "";

      SaveStationConfiguration(ref myStatus);
      DisplayStatusError();
    }
    private void B_ConfigureStation_Click(object sender, EventArgs e) {

      DisplayFunction("Configure Station");

      string myStatus = "";

      // The four selector labels and combo boxes are made visible before SetupStationConfiguration
      // runs with the transceiver name from CB_XCVR.
      L_SelectAmp.Visible = true;
      L_SelectAnt.Visible = true;
      L_SelectRig.Visible = true;
      L_SelectStn.Visible = true;

      CB_SelectAmp.Visible = true;
      CB_SelectAnt.Visible = true;
      CB_SelectRig.Visible = true;
      CB_SelectStn.Visible = true;

      String theXCVR = CB_XCVR.Text;

      SetupStationConfiguration(ref myStatus, CB_XCVR.Text);

      DisplayStatusError();
    }
    private void B_New_QSO_Click(object sender, EventArgs e) {

      DisplayFunction("Add New QSO");

      string myStatus = "";

      // Same call as BN_QSO_AddNewQSO_Click, adding the row to m_DataSet by ref.
      AddNewQSO(ref myStatus, ref m_DataSet);
      DisplayStatusError();

    }
    private void B_Edit_QSO_Click(object sender, EventArgs e) {

      DisplayFunction("Edit QSO");

      // The binding navigator position is used as the row index into the first table; an empty log
      // has position -1 and no row.
      int myCurrentRow = BN_QSO.BindingSource.Position;
      DataTable dtable = m_DataSet.Tables[0];
      DataRow drow = myCurrentRow >= 0 ? dtable.Rows[myCurrentRow] : null;

      // m_EDIT_Mode is set before PerformEditViewMode and EnableControls run, so both act on edit
      // mode rather than on the previous mode.
      m_EDIT_Mode = true;

      PerformEditViewMode();
      EnableControls();

      DisplayStatusError();

    }
    private void B_NOAA_Propagation_1_Click(object sender, EventArgs e) {

      DisplayFunction("Get NOAA Propagation Info");

      // Both NOAA buttons, and likewise both QRZ buttons below, call one shared method each and
      // skip the closing DisplayStatusError call.
      GetPropagationInfo();
    }
    private void B_NOAA_Propagation_Click(object sender, EventArgs e) {

      DisplayFunction("Get NOAA Propagation Info");

      GetPropagationInfo();

    }
    private void B_QRZ_1_Click(object sender, EventArgs e) {

      DisplayFunction("Get QRZ.com QTH Info");

      Get_QRZ_Info();

    }
    private void B_QRZ_Click(object sender, EventArgs e) {

      DisplayFunction("Get QRZ.com QTH Info");

      Get_QRZ_Info();

    }
    private void B_StationInfo_Click(object sender, EventArgs e) {

      DisplayFunction("Populate My Station Information");

      DatabaseError result;
      string myStatus = "";
      string myError = "";
      string myErrorMessage = "";

      // PopulateStationInformation returns a DatabaseError, which is turned into text only when it
      // is nonzero.
      result = PopulateStationInformation(ref myStatus);

      if (result != 0) myErrorMessage = Database.DatabaseError_Message(result);

      DisplayStatusError(myError, myErrorMessage);

    }
    private void B_MasterPrefix_1_Click(object sender, EventArgs e) {

      DisplayFunction("Calculate Master Prefix from DXCC Code");

      string myStatus = "";
      string myError = "";
      string theCallsign = COL_CALL.Text;

      GetMasterPrefix(ref myStatus, ref myError, theCallsign);

      DisplayStatusError(myStatus, myError);

    }
    private void B_MasterPrefix_Click(object sender, EventArgs e) {

      DisplayFunction("Calculate Master Prefix from DXCC Code");

      // Status and error start as null here rather than empty; GetMasterPrefix never writes
      // myStatus, so DisplayStatusError always receives a null status from this handler.
      string myStatus = null;
      string myError = null;
      string theCallsign = COL_CALL.Text;

      GetMasterPrefix(ref myStatus, ref myError, theCallsign);

      DisplayStatusError(myStatus, myError);

    }
    /// <summary>
    /// Looks up country data for a callsign in the DXCC database file and copies it into the log
    /// entry; this runs only when MARS mode is off.
    /// </summary>
    private void GetMasterPrefix(ref string myStatus, ref string myError, string theCallsign) {

      if (m_MARS_Mode == false) {

        DXCC_DatabaseInfo myDXCC_Info = new DXCC_DatabaseInfo();

        string configFileName = Globals.ConfigFile.GetParameter("Files", "DXCC_Database");
        // The path is plain concatenation, so Globals.ConfigFileDirectory must end with a
        // separator for the file to be found.
        string filepath = Globals.ConfigFileDirectory + configFileName;

        AppErrorCode result = LocationManager.CalculateCountryInfoFromCallsign(ref myDXCC_Info, filepath, theCallsign);

        // The log entry is updated only on APP_OK; any other code leaves the form fields as they
        // were.
        if (result == AppErrorCode.APP_OK) UpdateLogEntry_From_DXCC_Database(myDXCC_Info);

        // Any code whose value is not zero is reported by its enum name through myError.
        if (result != 0) myError = result.ToString();
      }
      else {

        // In MARS mode the lookup is skipped entirely and only this fixed message is set.
        myError = "Get Master Prefix NOT Available in MARS Mode";
      }

    }
    private void B_UDP_Polling_Click(object sender, EventArgs e) {

      // The raw band index from three bands goes to Toggle_UDP_Polling, which decides what each
      // band means; the polling button is redrawn afterwards.
      int myButtonType = GetButtonHorizontalPartition(sender, e, 3);

      Toggle_UDP_Polling(myButtonType);
      DisplayPollingButton();

      DisplayStatusError();

    }
    private void B_Options_OFF_Click(object sender, EventArgs e) {

      DisplayFunction("Options OFF");

      // OFF unchecks the simulator and each of the six rig-info, logging, QRZ and NOAA boxes, so
      // the UDP CAT restart below runs with all of them cleared.
      CK_N1MM_Simulator.Checked = false;

      CK_FLDIGI_RigInfo.Checked = false;
      CK_PRIRENIA_RigInfo.Checked = false;
      CK_N1MM_RigInfo.Checked = false;
      CK_N1MM_LogQSOs.Checked = false;
      CK_N1MM_QRZ.Checked = false;
      CK_N1MM_NOAA.Checked = false;

      // In all four option handlers, the false-then-true pair of Enable_UDP_CAT calls follows the
      // checkbox changes, so the re-enable runs with the new selections already in place.
      Enable_UDP_CAT(false);
      Enable_UDP_CAT(true);

      DisplayStatusError();
    }
    private void B_Options_CAT_Click(object sender, EventArgs e) {

      DisplayFunction("Options CAT");

      // CAT turns the simulator off and the three rig-info sources on, leaving the logging, QRZ
      // and NOAA boxes as they were.
      CK_N1MM_Simulator.Checked = false;

      CK_N1MM_RigInfo.Checked = true;
      CK_FLDIGI_RigInfo.Checked = true;
      CK_PRIRENIA_RigInfo.Checked = true;

      Enable_UDP_CAT(false);
      Enable_UDP_CAT(true);

      DisplayStatusError();
    }
    private void B_Options_SIM_Click(object sender, EventArgs e) {

      DisplayFunction("Options SIM");

      // SIM checks only the simulator box; every other option box keeps its state.
      CK_N1MM_Simulator.Checked = true;

      Enable_UDP_CAT(false);
      Enable_UDP_CAT(true);

      DisplayStatusError();
    }
    private void B_Options_LOG_Click(object sender, EventArgs e) {

      DisplayFunction("Options LOG");

      // LOG turns the simulator off and turns N1MM rig info and QSO logging on; the other boxes
      // are unchanged.
      CK_N1MM_Simulator.Checked = false;

      CK_N1MM_RigInfo.Checked = true;
      CK_N1MM_LogQSOs.Checked = true;

      Enable_UDP_CAT(false);
      Enable_UDP_CAT(true);

      DisplayStatusError();
    }
    private void B_GrabFLDIGI_Click(object sender, EventArgs e) {

      DisplayFunction("Get FLDIGI QSO Info");

      Grab_FLDIGI();
      DisplayStatusError();

    }
    private void B_GetWinMor_Click(object sender, EventArgs e) {

      DisplayFunction("Get WinMor - Access Window Text");

      GetWinMorSession();

      DisplayStatusError();
    }
    private void B_SearchLogList_Clear_Click(object sender, EventArgs e) {

      DisplayFunction("Clear Search Log List");

      // The in-memory list is cleared first and then saved, so the stored list is emptied as well
      // before the checked list box is redrawn.
      m_SearchLogFilenames.Clear();
      SaveSearchlogList();
      ShowSearchLoglist();

      DisplayStatusError();
    }
    private void B_SearchLogList_Add_Click(object sender, EventArgs e) {

      DisplayFunction("Add Filenames to Search Log List");

      // The checked list box is passed by ref to AddSearchLogListItems, and the list is redrawn
      // afterwards.
      AddSearchLogListItems(ref CKLB_SearchLogList);
      ShowSearchLoglist();

      DisplayStatusError();
    }
    private void B_SearchLogList_Delete_Click(object sender, EventArgs e) {

      bool itemsDeleted = false;

      DisplayFunction("Delete Filenames from Search Log List");

      // The boolean from DeleteSearchLogListItems decides which of two status texts is shown; the
      // list is redrawn in either case.
      itemsDeleted = DeleteSearchLogListItems();
      ShowSearchLoglist();

      if (itemsDeleted) DisplayStatusError("Items Were Deleted", null);
      else DisplayStatusError("No Items Deleted", null);
    }
    private void B_SearchLogList_Show_Click(object sender, EventArgs e) {

      DisplayFunction("Show Search Log List");

      ShowSearchLoglist();

      DisplayStatusError();
    }
    private void B_MoveUp_Click(object sender, EventArgs e) {

      DisplayFunction("Move Up");

      string myStatus = "";
      string myError = "";

      // Both move handlers only report an error text; no list and no row is changed.
      myError = "Function NOT Implemented";

      DisplayStatusError(myStatus, myError);
    }
    private void B_MoveDown_Click(object sender, EventArgs e) {

      DisplayFunction("Move Down");

      string myStatus = "";
      string myError = "";

      myError = "Function NOT Implemented";

      DisplayStatusError(myStatus, myError);
    }
    private void B_Search_Click(object sender, EventArgs e) {

      DisplayFunction("Search Callsign: Worked or Needed");


      string theCallsign = COL_CALL.Text;

      // The query tab is selected and its display cleared before searching, so results start from
      // an empty box.
      TAB_Control.SelectTab("PG_Query");

      T_QueryDisplay.Text = "";

      // Each filename in m_SearchLogFilenames is searched, in list order, for the callsign taken
      // from COL_CALL; an empty list searches nothing and shows the cleared display.
      foreach (string filename in m_SearchLogFilenames) {

        ShowLogEntries(filename, theCallsign);
      }

      ShowQueryDisplay();

      DisplayStatusError();

    }
    private void B_ZKS_Click(object sender, EventArgs e) {

      string identifier = "ZKS Generator";
      DisplayFunction(string.Format("Start {0}", identifier));

      string myStatus = "";
      string myError = "";

      // As in the rig control and FLDIGI handlers, the start code is turned into status or error
      // text by DisplayApplicationStatus before it is displayed.
      AppStartCode result = StartZKS();

      DisplayApplicationStatus(ref myStatus, ref myError, identifier, result);

      DisplayStatusError(myStatus, myError);
    }
    private void B_CAT_Click(object sender, EventArgs e) {

      string identifier = "Rig Control";
      DisplayFunction(string.Format("Start {0}", identifier));

      string myStatus = "";
      string myError = "";

      AppStartCode result = StartRigControl();

      DisplayApplicationStatus(ref myStatus, ref myError, identifier, result);

      DisplayStatusError(myStatus, myError);

    }
    private void B_FLDIGI_Click(object sender, EventArgs e) {

      string identifier = "FLDIGI";
      DisplayFunction(string.Format("Start {0}", identifier));

      string myStatus = "";
      string myError = "";

      AppStartCode result = StartFLDIGI();

      DisplayApplicationStatus(ref myStatus, ref myError, identifier, result);

      DisplayStatusError(myStatus, myError);
    }
    private void B_QueueQSL_Click(object sender, EventArgs e) {

      DisplayFunction("Queue QSL Card Printing in Main Form");

      // Writes "Q" into the QSL-sent field; only the form field changes, and this handler saves
      // nothing.
      COL_QSL_SENT.Text = "Q";

      DisplayStatusError();

    }
    private void B_Rcvd_Click(object sender, EventArgs e) {

      DisplayFunction("Declare QSL Card Received in QSL Tab");

      // mark as received

      COL_QSL_RCVD.Text = "Y";
      // The date is taken in UTC but formatted with ToShortDateString, which uses the current
      // culture's short date pattern, so the stored text depends on the machine's regional
      // settings.
      COL_QSLRDATE.Text = DateTime.UtcNow.ToShortDateString();
      COL_QSL_RCVD_VIA.Text = "D";

      DisplayStatusError();

    }
    private void B_Sent_Click(object sender, EventArgs e) {

      DisplayFunction("Declare QSL Card Sent in QSL Tab");

      // mark as sent

      COL_QSL_SENT.Text = "Y";
      // The sent side mirrors the received side: a "Y" flag, the UTC short date and "D" in the via
      // field.
      COL_QSLSDATE.Text = DateTime.UtcNow.ToShortDateString();
      COL_QSL_SENT_VIA.Text = "D";

      DisplayStatusError();

    }
    private void B_Queue_Click(object sender, EventArgs e) {

      DisplayFunction("Queue QSL Card Printing from QSL Tab");

      // Same "Q" write as B_QueueQSL_Click, but reached from the QSL tab.
      COL_QSL_SENT.Text = "Q";

      DisplayStatusError();
    }
    private void B_Clear_QSL_Click(object sender, EventArgs e) {

      DisplayFunction("Clear QSL Card Info from QSL Tab");

      // The eight paper-QSL fields are emptied; COL_LOTW_QSL_SENT is not among them and keeps its
      // value.
      COL_QSLMSG.Text = "";
      COL_QSLRDATE.Text = "";
      COL_QSLSDATE.Text = "";
      COL_QSL_RCVD.Text = "";
      COL_QSL_RCVD_VIA.Text = "";
      COL_QSL_SENT.Text = "";
      COL_QSL_SENT_VIA.Text = "";
      COL_QSL_VIA.Text = "";

      DisplayStatusError();

    }
    private void B_Queue_LOTW_Click(object sender, EventArgs e) {

      DisplayFunction("Queue LoTW QSL Upload from QSL Tab");

      // The LoTW upload queue uses its own field, separate from the paper QSL "Q" flag set above.
      COL_LOTW_QSL_SENT.Text = "Q";

      DisplayStatusError();

    }

  }

}
