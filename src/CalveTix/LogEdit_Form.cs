/*
 * Declares the LogEdit_Form class, derived from BasicApp, as private constants and fields with no
 * methods or logic of its own. The constants hold configuration section names, key names for form
 * position and size, and numeric defaults for those keys. Most fields are Windows Forms controls:
 * labels paired with text boxes or combo boxes, tab pages, buttons, check boxes, a binding
 * navigator with its binding source, two timers, tool tips and status-strip labels. The last
 * fields are strings for propagation and QRZ state. Every reference field except
 * m_PropagationWebPageContents has no initializer, so it stays null until something assigns it.
 */
namespace CalveTix
{
    using System;
    using System.Data.OleDb;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using DRADAVAN;

    public partial class LogEdit_Form : BasicApp
    {
        /// <summary>
        /// A const string is fixed at build time and cannot be reassigned, so changing it means
        /// editing the literal itself. Its lowercase c_ prefix differs from the C_ prefix on the
        /// other constants, so a case-sensitive search for "C_" will not find it.
        /// </summary>
        private const string c_SearchLogs = "SearchLogs";

        #region ********************* CONSTANTS *********************

        /// <summary>
        /// Holds the literal 0. As a const int it can also go where C# needs a constant expression,
        /// such as a switch case label or a default parameter value.
        /// </summary>
        private const int C_DirectoryLevel = 0;

        /// <summary>
        /// Has the same type as the static Control.CheckForIllegalCrossThreadCalls property of
        /// Windows Forms. While that property is true, touching a control from a thread other than
        /// the one that created its handle throws InvalidOperationException instead of going
        /// unnoticed.
        /// </summary>
        private const bool C_CheckForIllegalCrossThreadCalls = true;

        // ********** Configuration File Base String *************
        private const string C_DebuggingSection = "Debugging";

        private const string C_DisplaySection = "Display";

        private const string C_FunctionSection = "Function";

        private const string C_NetworkSection = "Network";

        private const string C_Serial_IO_Section = "Serial_IO";

        private const string C_TimingSection = "Timing";

        /// <summary>
        /// The constant's name says BandsSwitch but its text is "BandSwitch", so searching for the
        /// stored text finds only the value, not the constant's name.
        /// </summary>
        private const string C_BandsSwitchSection = "BandSwitch";

        /// <summary>
        /// The only default declared under the Display heading below is C_Default_Sizes, whose name
        /// matches this key. The string itself is key text, not a number.
        /// </summary>
        private const string C_Sizes = "Sizes";

        private const string C_CurrentSize = "CurrentSize";

        /// <summary>
        /// The four Form.* key strings copy the Location.X, Location.Y, Width and Height property
        /// paths of a Form. Each one has a matching C_Default_ constant below: X and Y default to
        /// 10, Width to 400 and Height to 200.
        /// </summary>
        private const string C_FormLocationX = "Form.Location.X";

        private const string C_FormLocationY = "Form.Location.Y";

        private const string C_FormWidth = "Form.Width";

        private const string C_FormHeight = "Form.Height";

        // ********** Display Section defaults *************
        private const int C_Default_Sizes = 6;

        // ********** Function Section defaults *************
        private const int C_Default_PositionX = 10;

        /// <summary>
        /// Both position defaults are 10. If they are applied to Form.Location, which is in screen
        /// coordinates for a top-level form, the form's top-left corner lands at (10, 10).
        /// </summary>
        private const int C_Default_PositionY = 10;

        private const int C_Default_FormHeight = 200;

        /// <summary>
        /// With a default width of 400 and a height of 200, the default window is twice as wide as
        /// it is tall. Form.Width and Form.Height include the border and title bar, so the client
        /// area is smaller than these figures.
        /// </summary>
        private const int C_Default_FormWidth = 400;

        #endregion ********************* CONSTANTS *********************
        /// <summary>
        /// Prefixes are not a reliable guide to type. The B_ fields declared here are Buttons and
        /// the CK_ fields are CheckBoxes. However, T_ covers both TextBoxes (T_Display) and Labels
        /// (T_CNTY, T_CQZ), and COL_ covers both TextBoxes and ComboBoxes, so check the declared
        /// type before casting or rewiring a control.
        /// </summary>
        private Button B_SelectDB;
        private Button B_OpenDB;
        private Button B_CloseDB;
        private TextBox T_Display;
        private Button B_SaveDB;
        private TabControl TAB_Control;
        private TabPage PG_QTH;
        private TabPage PG_QSL;
        private TabPage PG_OPER;
        private TextBox COL_STATION_CALLSIGN;
        private Label L_STATION_CALLSIGN;
        /// <summary>
        /// L_CALL is declared before COL_CALL, while L_STATION_CALLSIGN comes after its box.
        /// Declaration order alone does not show which label goes with which box.
        /// </summary>
        private Label L_CALL;
        private TextBox COL_CALL;
        private Button B_Test02;
        private Label L_TIME_ON;
        private TextBox COL_TIME_ON;
        private Label L_TIME_OFF;
        private TextBox COL_TIME_OFF;
        private Label L_FREQ_MHZ;
        private TextBox COL_FREQ_MHZ;
        private Label L_FREQ_HZ;
        private TextBox COL_FREQ;
        private Label L_BAND;
        private TextBox COL_BAND;
        private Label L_MODE;
        private TextBox COL_MODE;
        private TextBox COL_BAND_RX;
        private TextBox COL_FREQ_RX;
        private Label L_RST_RCVD;
        private TextBox COL_RST_RCVD;
        private Label L_RST_SENT;
        private TextBox COL_RST_SENT;
        private Label L_NAME;
        private TextBox COL_NAME;
        private Label L_COL_STATE;
        private TextBox COL_STATE;
        private Label L_ARRL_SECT;
        private TextBox COL_ARRL_SECT;
        /// <summary>
        /// Declared as a Label despite its T_ prefix. The county text box is COL_CNTY on the next
        /// line.
        /// </summary>
        private Label T_CNTY;
        private TextBox COL_CNTY;
        private Label L_ADDRESS;
        private TextBox COL_ADDRESS;
        private Label L_QTH;
        private TextBox COL_QTH;
        private Label L_DISTANCE;
        private TextBox COL_DISTANCE;
        private Label L_HEADING;
        private TextBox COL_HEADING;
        private Label L_LON;
        private TextBox COL_LON;
        private Label L_LAT;
        private TextBox COL_LAT;
        private Label L_DXCC;
        private TextBox COL_DXCC;
        private Label L_CONT;
        private TextBox COL_CONT;
        private Label L_COUNTRY;
        private TextBox COL_COUNTRY;
        private Label L_IOTA;
        private TextBox COL_IOTA;
        private Label L_ITUZ;
        private TextBox COL_ITUZ;
        /// <summary>
        /// Also a Label despite the T_ prefix. It is followed by the COL_CQZ text box.
        /// </summary>
        private Label T_CQZ;
        private TextBox COL_CQZ;
        private Label L_GRIDSQUARE;
        private TextBox COL_GRIDSQUARE;
        private TextBox COL_FREQ_RX_MHZ;
        private Label L_TX;
        private Label L_RX;
        private TabPage PG_PROP;
        private TabPage PG_HIS;
        private TabPage PG_MY;
        private TabPage PG_CONTEST;
        private TabPage PG_MISC;
        /// <summary>
        /// Declared just before L_2XQSL, and COL_USER_DEFINED_9 just before L_DXCC_Status. The
        /// unsuffixed COL_USER_DEFINED_ boxes sit next to labels with unrelated names (L_SMIRK,
        /// L_ANT, L_MY_ANT, L_QSL_Manager, label1), so look up a user-defined box through its
        /// neighbouring label, not its index.
        /// </summary>
        private TextBox COL_USER_DEFINED_8;
        private Label L_2XQSL;
        private TextBox COL_USER_DEFINED_9;
        private Label L_DXCC_Status;
        private TextBox COL_QSL_VIA;
        private Label L_QSL_VIA;
        private TextBox COL_EQSL_STATUS;
        private TextBox COL_LOTW_STATUS;
        private TextBox COL_QSLMSG;
        private Label L_Status_eQSO;
        private Label L_Status_LoTW;
        private Label L_QSL_MSG;
        private TextBox COL_EQSL_QSLSDATE;
        private Label L_QSL_Date_eQSL;
        private TextBox COL_EQSL_QSLRDATE;
        /// <summary>
        /// The eQSL, LoTW and paper QSL sent and received fields are ComboBoxes, but their date
        /// fields, such as COL_EQSL_QSLSDATE, are TextBoxes. Those dates come back as free text
        /// from Text and need parsing before any date comparison.
        /// </summary>
        private ComboBox COL_EQSL_QSL_SENT;
        private ComboBox COL_EQSL_QSL_RCVD;
        private TextBox COL_LOTW_QSLSDATE;
        private Label L_QSL_Date_LoTW;
        private TextBox COL_LOTW_QSLRDATE;
        private ComboBox COL_LOTW_QSL_SENT;
        private ComboBox COL_LOTW_QSL_RCVD;
        private ComboBox COL_QSL_SENT_VIA;
        private ComboBox COL_QSL_RCVD_VIA;
        private TextBox COL_QSLSDATE;
        private Label L_QSL_Date;
        private TextBox COL_QSLRDATE;
        private ComboBox COL_QSL_SENT;
        private Label L_Sent;
        private Label L_Rcvd;
        private Label L_eQSL;
        private Label L_LoTW;
        private Label L_Via;
        private Label L_QSL_Cards;
        private ComboBox COL_QSL_RCVD;
        private Label L_SIG_INFO;
        private TextBox COL_SIG_INFO;
        private Label L_SIG;
        private TextBox COL_SIG;
        private Label L_SMIRK;
        /// <summary>
        /// Declared directly after L_SMIRK, whose name does not share its index.
        /// </summary>
        private TextBox COL_USER_DEFINED_2;
        private Label L_TEN_TEN;
        private TextBox COL_TEN_TEN;
        private Label L_AGE;
        private TextBox COL_AGE;
        private Label L_BIOGRAPHY;
        private TextBox COL_BIOGRAPHY;
        private Label L_WEB;
        private TextBox COL_WEB;
        private Label L_EMAIL;
        private TextBox COL_EMAIL;
        private Label L_Comment;
        private TextBox COL_COMMENT;
        private ComboBox COL_SAT_MODE;
        private ComboBox COL_SAT_NAME;
        private ComboBox COL_MS_SHOWER;
        private ComboBox COL_PROP_MODE;
        private ComboBox COL_ANT_PATH;
        private Label L_SAT_MODE;
        private Label L_SAT_NAME;
        private Label L_MS_SHOWER;
        private Label L_PROP_MODE;
        private Label L_ANT_PATH;
        private Label L_NR_PINGS;
        private TextBox COL_NR_PINGS;
        private Label L_NR_BURSTS;
        private TextBox COL_NR_BURSTS;
        private Label L_MAX_BURSTS;
        private TextBox COL_MAX_BURSTS;
        private Label L_ANT_EL;
        private TextBox COL_ANT_EL;
        private Label L_ANT_AZ;
        private TextBox COL_ANT_AZ;
        private Label L_SFI;
        private TextBox COL_SFI;
        private Label L_K_INDEX;
        private TextBox COL_K_INDEX;
        private Label L_A_INDEX;
        private TextBox COL_A_INDEX;
        private Label L_ANT;
        /// <summary>
        /// Declared directly after L_ANT. In the same way, COL_USER_DEFINED_4 follows L_MY_ANT.
        /// </summary>
        private TextBox COL_USER_DEFINED_5;
        private Label L_RIG;
        private TextBox COL_RIG;
        private Label L_RX_PWR;
        private TextBox COL_RX_PWR;
        private Label L_EQ_CALL;
        private TextBox COL_EQ_CALL;
        private Label L_NAME_2;
        private TextBox COL_NAME_2;
        private Label L_STATION_CALLSIGN_2;
        private TextBox COL_STATION_CALLSIGN_2;
        private Label L_OPERATOR;
        private TextBox COL_OPERATOR;
        private Label L_OWNER_CALLSIGN;
        private TextBox COL_OWNER_CALLSIGN;
        private Label L_MY_ANT;
        private TextBox COL_USER_DEFINED_4;
        private Label L_MY_RIG;
        private TextBox COL_MY_RIG;
        private Label L_MY_SIG;
        private TextBox COL_MY_SIG;
        private Label L_MY_SIG_INFO;
        private TextBox COL_MY_SIG_INFO;
        private Label L_TX_PWR;
        private TextBox COL_TX_PWR;
        private Label L_MY_ITU_ZONE;
        private TextBox COL_MY_ITU_ZONE;
        private Label L_MY_CQ_ZONE;
        private TextBox COL_MY_CQ_ZONE;
        private Label L_MY_IOTA;
        private TextBox COL_MY_IOTA;
        private Label L_MY_DXCC;
        private TextBox COL_MY_DXCC;
        private Label L_MY_LON;
        private TextBox COL_MY_LON;
        private Label L_MY_LAT;
        private TextBox COL_MY_LAT;
        private Label L_MY_GRIDSQUARE;
        private TextBox COL_MY_GRIDSQUARE;
        private Label L_MY_COUNTRY;
        private TextBox COL_MY_COUNTRY;
        private Label L_MY_POSTAL_CODE;
        private TextBox COL_MY_POSTAL_CODE;
        private Label L_MY_STATE;
        private TextBox COL_MY_STATE;
        private Label L_MY_CITY;
        private TextBox COL_MY_CITY;
        private Label L_MY_CNTY;
        private TextBox COL_MY_CNTY;
        private Label L_MY_STREET;
        private TextBox COL_MY_STREET;
        private Label L_MY_NAME;
        private TextBox COL_MY_NAME;
        private Label L_ARRL_SECT_2;
        private TextBox COL_ARRL_SECT_2;
        private Label L_CONTEST_ID;
        private TextBox COL_CONTEST_ID;
        private Label L_PRECEDENCE;
        private TextBox COL_PRECEDENCE;
        private Label L_CLASS;
        private TextBox COL_CLASS;
        private Label L_CHECK;
        private TextBox COL_CHECK;
        private Label L_PFX;
        private TextBox COL_PFX;
        private Label L_STX_STRING;
        private TextBox COL_STX_STRING;
        private Label L_STX;
        private TextBox COL_STX;
        private Label L_SRX_STRING;
        private TextBox COL_SRX_STRING;
        private Label L_SRX;
        private TextBox COL_SRX;
        private Label L_ITUZ_2;
        private TextBox COL_ITUZ_2;
        private Label L_CQZ_2;
        private TextBox COL_CQZ_2;
        private Label L_STATE_2;
        private TextBox COL_STATE_2;
        private Label L_QSO_RANDOM;
        private TextBox COL_QSO_RANDOM;
        private Label L_PUBLIC_KEY;
        private TextBox COL_PUBLIC_KEY;
        /// <summary>
        /// This second set, suffixed _2, has a box for each index from 0 through 9, and each box is
        /// declared right after its L_USER_DEFINED_n_2 label. A third set of labels,
        /// L_USER_DEFINED_n_3, appears later and has no COL_ boxes of its own.
        /// </summary>
        private Label L_USER_DEFINED_9_2;
        private TextBox COL_USER_DEFINED_9_2;
        private Label L_USER_DEFINED_8_2;
        private TextBox COL_USER_DEFINED_8_2;
        private Label L_USER_DEFINED_7_2;
        private TextBox COL_USER_DEFINED_7_2;
        private Label L_USER_DEFINED_6_2;
        private TextBox COL_USER_DEFINED_6_2;
        private Label L_USER_DEFINED_5_2;
        private TextBox COL_USER_DEFINED_5_2;
        private Label L_USER_DEFINED_4_2;
        private TextBox COL_USER_DEFINED_4_2;
        private Label L_USER_DEFINED_3_2;
        private TextBox COL_USER_DEFINED_3_2;
        private Label L_USER_DEFINED_2_2;
        private TextBox COL_USER_DEFINED_2_2;
        private Label L_USER_DEFINED_1_2;
        private TextBox COL_USER_DEFINED_1_2;
        private Label L_USER_DEFINED_0_2;
        private TextBox COL_USER_DEFINED_0_2;
        private Label L_CREDIT_GRANTED;
        private TextBox COL_CREDIT_GRANTED;
        private Label L_CREDIT_SUBMITTED;
        private TextBox COL_CREDIT_SUBMITTED;
        private Label L_FORCE_INIT;
        private TextBox COL_FORCE_INIT;
        private Label L_SWL;
        private TextBox COL_SWL;
        private Label L_QSO_COMPLETE;
        private TextBox COL_QSO_COMPLETE;
        private Label L_TX_PWR_2;
        private TextBox COL_TX_PWR_2;
        private Label L_RX_PWR_2;
        private TextBox COL_RX_PWR_2;
        private Label L_CONTACTED_OP;
        private TextBox COL_CONTACTED_OP;
        private TabPage PG_MARS;
        private Label L_NCS_Informals;
        private TextBox COL_NCS_INFORMALS;
        private Label L_NCS;
        private Label L_NCS_Traffic;
        private TextBox COL_NCS_MESSAGES;
        private TextBox COL_SENT_TFC;
        private TextBox COL_RCVD_TFC;
        private Label L_DURATION;
        private TextBox COL_DURATION;
        /// <summary>
        /// CB_ fields are ComboBoxes, like several COL_ fields. The prefix alone does not separate
        /// column editors from other pickers.
        /// </summary>
        private ComboBox CB_OFF_AIR_ACTIVITIES;
        private Label L_OFF_AIR_ACTIVITIES;
        private ComboBox CB_NCS_CALLSIGNS;
        private Label L_NCS_CALLSIGNS;
        private ComboBox CB_NET_DESIGNATORS;
        private Label L_NET_NAMES;
        private Label L_FREQ_DESIGNATOR;
        private TextBox COL_BAND_1;
        private TextBox COL_NAME_1;
        private TextBox COL_CALL_1;
        private Label L_STATION_CALLSIGN_1;
        private TextBox COL_STATION_CALLSIGN_1;
        private Label L_STATIONS;
        private TextBox COL_STATIONS;
        private TextBox COL_NOTES;
        private Label L_NOTES;
        /// <summary>
        /// The CK_ check boxes each expose Checked as a plain bool. A CheckBox only reports
        /// CheckState.Indeterminate when ThreeState is set.
        /// </summary>
        private CheckBox CK_VHF;
        private CheckBox CK_HF;
        private CheckBox CK_ANCS;
        private CheckBox CK_NCS;
        private CheckBox CK_Mobile;
        private CheckBox CK_FieldLocation;
        private CheckBox CK_FieldAntenna;
        private CheckBox CK_EmergencyPower;
        private CheckBox CK_Digital;
        private Label L_STN;
        private Label L_XCVR_TRX_Freq;
        private TextBox T_XCVR_TX_FREQ;
        private Label L_XCVR_EmissionMode;
        private TextBox T_XCVR_EmissionMode;
        private Label L_XCVR_FreqSource;
        private TextBox T_XCVR_FreqSource;
        private Label L_XCVR_Memory_NR;
        private TextBox T_XCVR_MemoryNR;
        private Label L_XCVR_MemoryName;
        private TextBox T_XCVR_MemoryName;
        private Label L_XCVR_SignalLevel;
        private TextBox T_XCVR_SignalLevel;
        private TabPage PG_QUERY;
        private Button B_NOW_ON_and_OFF;
        private Button B_NOW_ON;
        private Button B_NOW_OFF;
        private Button B_GrabFreqAndMode;
        private Button B_GrabSignalLevel;
        private Label L_QSO_QSL_Mode;
        private Label L_EditViewMode;
        private Button B_Apply_MARS_QSO_Options;
        private Button B_Clear_MARS_QSO_Options;
        private Button B_Duration_1_Hour;
        private Button B_Duration_30_Minutes;
        private Button B_OFF_at_30;
        private Button B_ON_at_30;
        private Button B_OFF_at_00;
        private Button B_ON_at_00;
        private Button B_Clear_QSO;
        private TextBox COL_USER_DEFINED_1;
        private TextBox COL_USER_DEFINED_0;
        private Label L_MODE_2;
        private Label L_SUB_MODE;
        private Label L_MODE_GROUP;
        private TabPage PG_DIGI;
        private Button B_ShowProperties;
        private Label L_StationTraffic;
        private Label L_STN_EEI_Drill;
        private TextBox COL_SENT_ECOM_DRILL;
        private TextBox COL_RCVD_ECOM_DRILL;
        private Label L_STN_ECOM;
        private TextBox COL_SENT_ECOM;
        private TextBox COL_RCVD_ECOM;
        private Label L_Traffic_Sent;
        private Label L_Traffic_Received;
        private Button B_Undo_QSO;
        private Button B_Save_QSO;
        private Button B_OFF_EQ_ON;
        private Button B_Decode_MARS_QSO_Options;
        private Label L_SelectStn;
        private ComboBox CB_SelectStn;
        private Label L_XCVR_RX_Freq;
        private TextBox T_XCVR_RX_FREQ;
        private Label L_XCVR;
        private ComboBox CB_XCVR;
        private Label L_SelectAmp;
        private ComboBox CB_SelectAmp;
        private Label L_SelectAnt;
        private ComboBox CB_SelectAnt;
        private Label L_SelectRig;
        private ComboBox CB_SelectRig;
        private Button B_ConfigureStation;
        private Button B_SaveConfiguration;
        private Button B_SetRig;
        private TextBox T_TestData;
        private Label L_TestData;
        private Label L_Equipment;
        private Button B_SetStation;
        /// <summary>
        /// A BindingNavigator moves through the list of whatever BindingSource is set on its
        /// BindingSource property. If BS_QSO is set there, the position box shows Position + 1, so
        /// item 0 displays as 1 next to the count label's total.
        /// </summary>
        private BindingNavigator BN_QSO;
        private ToolStripLabel BN_QSO_CountItem;
        /// <summary>
        /// If this button is set as the navigator's DeleteItem, a click removes the current item
        /// from the BindingSource at once, with no prompt. As a plain item, it does nothing unless
        /// a handler is attached.
        /// </summary>
        private ToolStripButton BN_QSO_DeleteQSO;
        private ToolStripButton BN_QSO_MoveFirstItem;
        private ToolStripButton BN_QSO_MovePreviousItem;
        private ToolStripSeparator bindingNavigatorSeparator;
        private ToolStripTextBox BN_QSO_PositionItem;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripButton BN_QSO_MoveNextItem;
        private ToolStripButton BN_QSO_MoveLastItem;
        private ToolStripSeparator bindingNavigatorSeparator2;
        private ToolStripButton BN_QSO_SaveDB;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripButton cutToolStripButton;
        private ToolStripButton copyToolStripButton;
        private ToolStripButton pasteToolStripButton;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton helpToolStripButton;
        private ToolStripButton BN_QSO_UndoDB;
        private ToolStripButton BN_QSO_OpenDB;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton BN_QSO_Edit_QSO;
        /// <summary>
        /// Edits through a BindingSource reach its list on EndEdit and are dropped by CancelEdit.
        /// Writing that list back to a database is a separate step.
        /// </summary>
        private BindingSource BS_QSO;
        private ToolStripButton BN_QSO_SaveQSO;
        private ToolStripSeparator toolStripSeparator5;
        private Button B_UndoDB;
        private ToolStripButton BN_QSO_UndoQSO;
        private TabPage PG_TEST;
        private Button B_Test01;
        private Button B_New_QSO;
        private ToolStripButton BN_QSO_AddNewQSO;
        private Button B_Edit_QSO;
        private Button B_CLR;

        private Button B_DataGridPosition;
        private Button B_BindingNavigatorPosition;
        private Button B_RowProperties;
        private Label L_LookBack;
        private TextBox T_Lookback;
        private Label L_MARS_HAM_Mode;
        private Label L_DirtyCleanMode;
        private Label L_OpenClosedMode;
        private Button B_PrintQSL;
        private Button B_QRZ;
        private Label L_Subscription;
        private Label L_SessionKey;
        private Button B_NOAA_Propagation;
        private Button B_StationInfo;
        private Button B_QRZ_1;
        private Button B_NOAA_Propagation_1;
        private Button B_Send;
        /// <summary>
        /// Written fully qualified because both System.Threading and System.Windows.Forms are
        /// imported and each defines a Timer. A bare Timer would be an ambiguous reference. This
        /// timer's Tick runs on the UI thread, so handlers can update controls directly.
        /// </summary>
        private System.Windows.Forms.Timer TMR_DisplayPolling;
        /// <summary>
        /// NumericUpDown.Value is a decimal. It needs an explicit conversion before going into an
        /// int property such as Timer.Interval, which rejects values below 1 with
        /// ArgumentOutOfRangeException.
        /// </summary>
        private NumericUpDown TW_PollingRate;

        private ToolTip toolTip1;
        private ToolTip toolTip2;
        /// <summary>
        /// The ToolStripStatusLabel fields declared later, such as the UDP status labels and
        /// L_PollStatus, are strip items, not Controls. They are not in the form's Controls
        /// collection and have no Invoke of their own, so cross-thread updates must go through a
        /// Control such as the strip.
        /// </summary>
        private StatusStrip SS_IP;
        private Label L_Display;
        private Label L_LogFilename;
        private Label L_XCVR_CAT_Source;
        private TextBox T_XCVR_CAT_Source;
        /// <summary>
        /// Also a Forms timer. Both timers raise Tick on the same UI thread, so a slow Tick handler
        /// in one delays the other and freezes the form until it returns.
        /// </summary>
        private System.Windows.Forms.Timer TMR_FLDIGI_Polling;
        private Label L_XCVR_FLDIGI_Modem;
        private TextBox T_XCVR_FLDIGI_Modem;
        private Button B_GrabDigitalMode;
        private Button B_UDP_Polling;

        private CheckBox CK_DNCS;
        private Label L_STN_INFORMAL;
        private TextBox COL_SENT_INFORMAL;
        private TextBox COL_RCVD_INFORMAL;
        private ToolStripStatusLabel L_PRIRENIA_UDP_RX_Status;
        private ToolStripStatusLabel L_N1MM_UDP_RX_Status;
        private ToolStripStatusLabel L_PRIRENIA_UDP_TX_Status;
        private Button B_NewDB;
        private Button B_GrabFLDIGI;
        private Button B_GetWinMor;
        private Button B_Test03;
        private Button B_QSL_Mode;
        private Button B_QSO_Mode;
        private Button B_HAM_Mode;
        private Button B_MARS_Mode;
        private Button B_AutoFill;
        private Button B_SearchLogList_Show;
        private Button B_SearchLogList_Delete;
        private Button B_SearchLogList_Add;
        private Label L_QueryLogListOfFilenames;
        private Button B_Search;
        /// <summary>
        /// Menu entries under MSI_Configure are ToolStripMenuItems. Like the status labels, they
        /// are items of the strip rather than Controls of the form.
        /// </summary>
        private MenuStrip MS_Configure;
        private ToolStripMenuItem MSI_Configure;
        private ToolStripMenuItem MSI_Configure_EditConfigFile;
        private ToolStripMenuItem MSI_Configure_ResetConfigFile;
        private ToolStripMenuItem MSI_Configure_QRZ_Login;
        private Label L_QSL_Status_eQSL;
        private Label L_QSL_Status_LoTW;
        private Label L_QSL_Status;
        private Label L_Satellite;
        private Label L_Propagation;
        private Label L_Antenna;
        private Label L_Meteor;
        private ToolStripMenuItem MSI_Configure_Station;
        private ToolStripMenuItem MSI_Configure_Emissions;
        private ToolStripMenuItem MSI_Configure_Frequencies;
        private Button B_ZKS;
        private Button B_Grid;
        private Button B_Display;
        private Button B_CAT;
        private Button B_FLDIGI;
        private Label L_Modifiers;
        private Label L_USER_DEFINED_7_3;
        private Label L_USER_DEFINED_6_3;
        private Label L_USER_DEFINED_3_3;
        private Label L_USER_DEFINED_9_3;
        private Label L_USER_DEFINED_8_3;
        private Label L_USER_DEFINED_5_3;
        private Label L_USER_DEFINED_4_3;
        private Label L_USER_DEFINED_2_3;
        private Label L_USER_DEFINED_1_3;
        private Label L_USER_DEFINED_0_3;
        private ToolStripMenuItem MSI_Configure_ARRL_LoTW_Login;
        private Label L_QueryDisplay;
        private TextBox T_QueryDisplay;
        private Button B_SearchLogList_Clear;
        /// <summary>
        /// CheckedListBox raises ItemCheck before CheckedItems changes, so a handler must read the
        /// new state from the event's NewValue. Reordering with Items.RemoveAt and Items.Insert
        /// drops an item's check mark, which must be restored with SetItemChecked.
        /// </summary>
        private CheckedListBox CKLB_SearchLogList;

        private Button B_MoveDown;
        private Button B_MoveUp;
        private Button B_Test04;
        private TextBox T_QSY;
        private Label L_QSY;
        private Button B_TestProc;
        private TextBox COL_USER_DEFINED_7;
        private Label L_QSL_Manager;
        private Button B_MasterPrefix;
        /// <summary>
        /// label1 and label2 keep generic names, so the text they show cannot be told from the
        /// field name. label1 is declared just before COL_USER_DEFINED_6.
        /// </summary>
        private Label label1;
        private TextBox COL_USER_DEFINED_6;
        private Button B_ClearEQSL;
        private Button B_ClearLOTW;
        private Button B_ClearQSL;
        private Button B_Sent;
        private Button B_QueueEQSL;
        private Button B_QueueLOTW;
        private Button B_Queue;
        private Button B_Rcvd;
        private Button B_QueueQSL;
        private Button B_MasterPrefix_1;

        private Button B_TestDXCC;
        private Button B_TestCall;
        private Label L_QueryCount;
        private Label L_DateTime;

        private Label L_Remark;
        private Label L_Remark_1;
        private Label L_QueryCount_1;
        private Label L_DateTime_1;
        private Label L_Subscription_1;
        private Label L_SessionKey_1;
        private Label L_SessionError_1;
        private Label L_SessionError;
        private Button B_TestCamelCase;

        private Label L_N1MM;
        private CheckBox CK_N1MM_LogQSOs;
        private CheckBox CK_N1MM_NOAA;
        private CheckBox CK_N1MM_QRZ;
        private CheckBox CK_N1MM_RigInfo;
        private CheckBox CK_Display_UDP_Packets;
        private Label L_PRIRENIA;
        private Label label2;
        private CheckBox CK_PRIRENIA_RigInfo;
        private CheckBox CK_FLDIGI_RigInfo;

        private Button B_N1MM_QSO;
        private ToolStripStatusLabel L_N1MM_UDP_TX_Status;
        private ToolStripStatusLabel L_PollStatus;
        private CheckBox CK_N1MM_Simulator;
        private Label L_TEST;
        private Button B_Options_CAT;
        private Button B_Options_OFF;
        private Button B_Options_SIM;
        private Button B_Options_LOG;

        private Button B_TestTypeString;
        private CheckBox CK_Multithreading;
        private Label L_RadioService;
        private CheckBox CK_MinorRelay;
        private CheckBox CK_MajorRelay;
        private Label L_PollingRate;
        private NumericUpDown TW_SIZE;
        private Button B_SIZE;

        /// <summary>
        /// The only string field with an initializer. It starts empty instead of null, so reading
        /// Length or calling string methods on it before any assignment does not throw.
        /// </summary>
        private string m_PropagationWebPageContents = "";

        /// <summary>
        /// This field, m_PropagationError and m_PropagationOption have no initializer and start
        /// null. Calling Length or Trim on them before assignment throws NullReferenceException,
        /// while string.IsNullOrEmpty handles both this and the empty starting state of
        /// m_PropagationWebPageContents.
        /// </summary>
        private string m_PropagationStatus;

        private string m_PropagationError;

        private string m_PropagationOption;

        /// <summary>
        /// Like the propagation status fields, the two QRZ strings start null until assigned. Test
        /// them with string.IsNullOrEmpty before use.
        /// </summary>
        private string m_QRZ_Status;

        private string m_QRZ_Error;

        /// <summary>
        /// Declared last, after the string fields and away from B_GrabFreqAndMode and
        /// B_GrabSignalLevel, so it is easy to miss when scanning the button declarations.
        /// </summary>
        private Button B_GrabFreqAndModeSplit;
    }
}
