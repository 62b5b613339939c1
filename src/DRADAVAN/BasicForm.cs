/*
 * A base window that puts a function/status/error status strip along its bottom and mirrors each
 * update into a timestamped journal file. Construction only builds the controls. A derived form
 * calls Initialize_Base, which creates Globals if none was assigned, wires context help and opens
 * the journal. DisplayFunction and DisplayStatusError write to m_Journal whenever m_LoggingLevel
 * is 2 or more, so at that level they need Initialize_Base to have run first. Help requests go
 * through ControlHelpRequested to the global help file, and DisplayHelpError turns the return code
 * into status text. The button helpers map a mouse position on a button to a cell of an equal
 * grid.
 */
namespace DRADAVAN
{
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;


public class BasicForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Null until InitializeJournal runs; DisplayFunction and DisplayStatusError dereference it
    /// when m_LoggingLevel is 2 or more.
    /// </summary>
    public Journal   m_Journal;

    private System.Windows.Forms.ToolStripStatusLabel  L_Spacer1;
    public System.Windows.Forms.ToolTip                toolTipBasicForm1;
    public System.Windows.Forms.StatusStrip            SS_BasicStatus;
    public System.Windows.Forms.ToolStripStatusLabel   L_Function;
    public System.Windows.Forms.ToolStripStatusLabel   L_Status;
    public System.Windows.Forms.ToolStripStatusLabel   L_Error;
    public System.Windows.Forms.ToolTip                toolTipBasicForm2;


    //  public Properties

    public Int32        DirectoryLevel
    {
        get { return m_DirectoryLevel; }
        set { m_DirectoryLevel = value; }
    }

    /// <summary>
    /// Assigning this before Initialize_Base keeps the given instance, because Initialize_Base
    /// builds one from DirectoryLevel only when this is still null.
    /// </summary>
    public Globals       Globals
    {
        get { return m_Globals; }
        set { m_Globals = value; }
    }


    //  private Members

    private   Int32         m_DirectoryLevel = 0;
    private   Globals       m_Globals = null;
    /// <summary>
    /// At 2 or above, every DisplayFunction and DisplayStatusError call writes a journal line;
    /// below 2 they only change the labels.
    /// </summary>
    public    Int32         m_LoggingLevel = 2;

    private   String[]      myIncludedControlTypeNames = new String[] 
                                    { "MenuStrip", "StatusStrip", "ToolStrip", "ToolStripContainer" };

    /// <summary>
    /// Handed to HTML_HelpFile.SetupContextHelp in ActivateContextHelp; these are the names given
    /// to the form and to the status strip and its three labels in InitializeComponent.
    /// </summary>
    private   String[]     myIncludeControlNames = new String[] 
                { "BasicForm",
                    "SS_BasicStatus", "L_Function", "L_Status", "L_Error"
                };

    private System.ComponentModel.IContainer components = null;


    public BasicForm ()
    {
    InitializeComponent ();
    }

    /// <summary>
    /// Not called by the constructor, so m_Globals and m_Journal stay null until a derived form
    /// calls it. Globals is settled first, then help is wired, then the journal is opened.
    /// </summary>
    protected void Initialize_Base ()
    {
        if (m_Globals == null)
        {
            m_Globals = new Globals (m_DirectoryLevel);
        }


        ActivateContextHelp ();
        InitializeJournal ();
    }

    /// <summary>
    /// Each call creates a new Journal and replaces the reference, so calling it twice starts a
    /// second log file named by the time of that call.
    /// </summary>
    protected void InitializeJournal ()
    {
    String      theFile_Name;
    String      theFile_DTG;
    String      theDTG_File_Pathname;
    String      theConfigFileDirectory;

        theFile_Name = Path.GetFileNameWithoutExtension (Application.ExecutablePath);
        theFile_DTG = DTG.Create_Filename_DTG_Suffix ("T", false);
        theConfigFileDirectory = DRADAVAN.Globals.ConfigFileDirectory;

        // For an executable Radio.exe the result is <ConfigFileDirectory>\Radio_<suffix>.log, with
        // the suffix from DTG.Create_Filename_DTG_Suffix and a fixed backslash separator.
        theDTG_File_Pathname = String.Format ("{0}\\{1}_{2}.log",
                                theConfigFileDirectory,
                                theFile_Name,
                                theFile_DTG
                                );


        m_Journal = new Journal (theDTG_File_Pathname);
    }

    /// <summary>
    /// Removes every control, including any a derived form added, and rebuilds only the status
    /// strip and tooltips. L_Function, L_Status and L_Error then point to the new labels, so the
    /// display methods keep working.
    /// </summary>
    protected void ResetControls  ()
    {
        this.Controls.Clear ();
        this.InitializeComponent ();
    }


    private void  ActivateContextHelp  ()
    {
        HTML_HelpFile.SetupContextHelp (
                                        this,
                                        ControlHelpRequested,
                                        ControlHelpNotRequested,
                                        null,
                                        myIncludeControlNames,
                                        null,
                                        "STD",
                                        ""
                                        );
    }


    /// <summary>
    /// Virtual so derived forms can replace it. The sender must be a Control, or the cast throws.
    /// Its Text is cut to 30 characters for the status line (a 45-character caption shows its first
    /// 30), and a null Tag becomes an empty type string.
    /// </summary>
    public virtual void ControlHelpRequested (object sender, HelpEventArgs hlpevent)
    {
    Control     theControl;
    String      theControlName;
    String      theControlType;
    String      theFunction;
    Int32       theResult;

        theControl = (Control) sender;
        theControlName = theControl.Name;
        theFunction = (theControl.Text.Length > 30) 
                        ? theControl.Text.Substring (0, 30) 
                        : theControl.Text; 
        theControlType = (theControl.Tag == null) 
                                ? "" 
                                : theControl.Tag.ToString (); 


        // No status is passed, so this also resets Status to "Waiting" and Error to "Pending"
        // before the help call.
        DisplayFunction (
                            String.Format ("Context Help for [{0},{1}]={2}",
                                            theControlName,
                                            theControlType,
                                            theFunction
                                            ),
                            null
                        );

        // The integer result is a code that DisplayHelpError maps to status text.
        theResult = DRADAVAN.Globals.HelpFile.DisplayHelp (
                                                              theControlName,
                                                              theControlType,
                                                              ""
                                                              );
        
        DisplayHelpError (theResult);
    }
    /// <summary>
    /// Handed to SetupContextHelp as the second handler and left empty here; derived forms may
    /// override it.
    /// </summary>
    public virtual void ControlHelpNotRequested (object sender, HelpEventArgs hlpevent)
    {
    }

    /// <summary>
    /// Code 0 gives "Succeeded"/"None". Code 1 and every other code (including 2) pass their
    /// message as the status with no error text, so DisplayStatusError shows them in green, not
    /// red.
    /// </summary>
    public void DisplayHelpError (Int32 theHelpReturnCode)
    {
        switch (theHelpReturnCode)
        {
            case  0:  DisplayStatusError (null, null);
                      break;
            case  1:  DisplayStatusError ("Specified Browser Not Available, Using Default", null);
                      break;
            case  2:
            default:  DisplayStatusError ("Help File Not Available", null);
                      break;
         }
    }

    /// <summary>
    /// Status is orange "Waiting ..." when theStatus is null, or orange "Status: &lt;text&gt;"
    /// otherwise. The error label is reset to green "Pending ..." in both cases, clearing any
    /// earlier error shown by DisplayStatusError.
    /// </summary>
    public void DisplayFunction (String theFunction, String theStatus = null)
    {
        L_Function.Text = String.Format ("Function: {0}  ", theFunction);

        if (theStatus == null)
        {       
            L_Status.Text          = "Status: Waiting ... ";
            L_Status.ForeColor     = Color.DarkOrange;

            L_Error.Text           = "Error: Pending ... ";
            L_Error.ForeColor      = Color.Green;
        }
        else
        {       
            L_Status.Text          = String.Format ("Status: {0}", theStatus);
            L_Status.ForeColor     = Color.DarkOrange;

            L_Error.Text           = "Error: Pending ... ";
            L_Error.ForeColor      = Color.Green;
        }

        if (m_LoggingLevel >= 2)
        {
            m_Journal.WriteTS (String.Format ("Function={0}", L_Function.Text));
        }

        // Control.Update repaints the invalidated labels at once, so the new text shows even if
        // the caller goes on to do long work on the UI thread.
        this.Update ();
    }

    /// <summary>
    /// GetUpperBound(0) &gt;= 1 means at least two elements: element 0 is the status and element 1
    /// the error, and any further elements are ignored. A shorter array changes nothing, and a null
    /// array throws.
    /// </summary>
    public void DisplayStatusError (String[] theStatusError)
    {
        if (theStatusError.GetUpperBound (0) >= 1)  
                                            DisplayStatusError (theStatusError [0], theStatusError [1]);
    }

    /// <summary>
    /// Null and empty status mean the same thing, and so do null and empty error. The colour
    /// depends only on whether there is error text: green without it, red with it. A missing status
    /// becomes "Succeeded" or "Failed" to match. For example, (null, "Disk full") shows red
    /// "Failed" and "Disk full", while ("Loaded", null) shows green "Loaded" and "None".
    /// </summary>
    public void DisplayStatusError (String theStatus = null, String theError = null)
    {
    String     theStatusBarText;
    String     theErrorBarText;

        theErrorBarText = (theError == null)
                                ? ""
                                : ((theError.Length > 0) 
                                    ? theError 
                                    : ""); 

        if (theStatus == null)
        {
            if (theErrorBarText.Length <= 0)
            {
                theErrorBarText    = "None";
                theStatusBarText   = "Succeeded";
                L_Error.Text       = String.Format ("Error: {0}  ", theErrorBarText);
                L_Error.ForeColor  = Color.Green;
                L_Status.Text      = String.Format ("Status: {0}  ", theStatusBarText);
                L_Status.ForeColor = Color.Green;                
            }
            else
            {
                theStatusBarText   = "Failed";
                L_Error.Text       = String.Format ("Error: {0}  ", theErrorBarText);
                L_Error.ForeColor  = Color.Red;
                L_Status.Text      = String.Format ("Status: {0}  ", theStatusBarText);
                L_Status.ForeColor = Color.Red;
            }
        }
        else
        {
            // An empty status takes the same two outcomes as the null branch above.
            if (theStatus.Length <= 0)
            {
                if (theErrorBarText.Length <= 0)
                {
                    theErrorBarText    = "None";
                    theStatusBarText   = "Succeeded";
                    L_Error.Text       = String.Format ("Error: {0}  ", theErrorBarText);
                    L_Error.ForeColor  = Color.Green;
                    L_Status.Text      = String.Format ("Status: {0}  ", theStatusBarText);
                    L_Status.ForeColor = Color.Green;                
                }
                else
                {
                    theStatusBarText   = "Failed";
                    L_Error.Text       = String.Format ("Error: {0}  ", theErrorBarText);
                    L_Error.ForeColor  = Color.Red;
                    L_Status.Text      = String.Format ("Status: {0}  ", theStatusBarText);
                    L_Status.ForeColor = Color.Red;
                }
            }
            else
            {
                // A caller-supplied status is kept word for word; only its colour follows the
                // error text.
                theStatusBarText   = theStatus;
                if (theErrorBarText.Length <= 0)
                {
                    theErrorBarText    = "None";
                    L_Error.Text       = String.Format ("Error: {0}  ", theErrorBarText);
                    L_Error.ForeColor  = Color.Green;
                    L_Status.Text      = String.Format ("Status: {0}  ", theStatusBarText);
                    L_Status.ForeColor = Color.Green;                
                }
                else
                {
                    L_Error.Text       = String.Format ("Error: {0}  ", theErrorBarText);
                    L_Error.ForeColor  = Color.Red;
                    L_Status.Text      = String.Format ("Status: {0}  ", theStatusBarText);
                    L_Status.ForeColor = Color.Red;
                }
            }
        }


        // Logs the full label texts, including their "Status:" and "Error:" prefixes.
        if (m_LoggingLevel >= 2)
        {
            m_Journal.WriteTS (String.Format ("Status={0}, Error={1}", L_Status.Text, L_Error.Text));
        }
    }

    /// <summary>
    /// Splits the button into a thePartitions by thePartitions grid and returns 100 * column + row.
    /// For a 80x40 button with 2 partitions, the cells are 40x20, so X=50, Y=5 gives column 1, row
    /// 0, and the result is 100. Integer division is used, so a button narrower or shorter than
    /// thePartitions pixels, or thePartitions of 0, divides by zero. A point in the leftover strip
    /// of an uneven size can give an index of thePartitions; for example, width 81 gives 40-pixel
    /// cells, so X=80 is column 2.
    /// </summary>
    public int  GetButtonPartition (
                                        object   theSender, 
                                        MouseEventArgs theMouseEvent,
                                        int      thePartitions = 2
                                     )
    {
    Button   theButton;
    int      theXpartition, theYpartition;
    int      thePartition;

        theButton = (Button) theSender;
        theXpartition = theMouseEvent.X / (theButton.Width / thePartitions);
        theYpartition = theMouseEvent.Y / (theButton.Height / thePartitions); 
        thePartition = (100 * theXpartition) + theYpartition;
        return thePartition; 
    }

    /// <summary>
    /// Column index only, using the same integer cell width as GetButtonPartition. A Click without
    /// mouse data (Mono's Button raises it with EventArgs.Empty) takes where the pointer is on the button.
    /// </summary>
    public int  GetButtonHorizontalPartition (
                                        object   theSender, 
                                        EventArgs theMouseEvent,
                                        int      thePartitions = 2
                                     )
    {
    Button   theButton;
    int      theXpartition;
    int      theHorizontalPartition;

        theButton = (Button) theSender;
        MouseEventArgs myMouseEvent = theMouseEvent as MouseEventArgs;
        // Control.MousePosition is in screen coordinates, so PointToClient converts it to button
        // coordinates first. For a 90-pixel button with 3 partitions, the cells are 30 wide and
        // X=65 gives 2. Division truncates toward zero, so X=-5 still gives 0.
        theXpartition = (myMouseEvent != null ? myMouseEvent.X : theButton.PointToClient(MousePosition).X) / (theButton.Width / thePartitions);
        theHorizontalPartition = (int) (theXpartition); 
        return theHorizontalPartition; 
    }


    /// <summary>
    /// The row counterpart of GetButtonHorizontalPartition, but it needs real mouse data. For a
    /// 30-pixel-high button with 2 partitions, Y=20 gives 15-pixel cells and row 1.
    /// </summary>
    public int  GetButtonVerticalPartition (
                                        object   theSender, 
                                        MouseEventArgs theMouseEvent,
                                        int      thePartitions = 2
                                     )
    {
    Button   theButton;
    int      theYpartition;
    int      theVerticalPartition;

        theButton = (Button) theSender;
        theYpartition = theMouseEvent.Y / (theButton.Height / thePartitions); 
        theVerticalPartition = (int) (theYpartition); 
        return theVerticalPartition; 
    }


    /// <summary>
    /// The coordinates are relative to the control, and a release after dragging off it can report
    /// points outside. Both edges count as inside, so X equal to Width still passes.
    /// </summary>
    public Boolean  ClickIsValid  (object sender, MouseEventArgs e)
    {
    Control     theControl;

        theControl = (Control) sender;
        if (e.X < 0)                 { return false; }
        if (e.Y < 0)                 { return false; }
        if (e.X > theControl.Width)  { return false; }
        if (e.Y > theControl.Height) { return false; }

        return true;
    }

    /// <summary>
    /// The sender must be a Button. Returns CRLF-separated lines for the button's name, text and
    /// size, then the mouse event fields, with a blank line before, between and after the two
    /// groups.
    /// </summary>
    public String  GetMouseClickProperties (object sender, MouseEventArgs e)
    {
    Button   theButton;
    String   theData;

        theData = "";
        theButton = (Button) sender;

        theData += "\r\n";
        theData += String.Format ("Name={0}\r\n", theButton.Name);
        theData += String.Format ("Text={0}\r\n", theButton.Text);
        theData += String.Format ("Size={0}\r\n", theButton.Size);

        theData += "\r\n";
        theData += String.Format ("Button={0}\r\n", e.Button);
        theData += String.Format ("Clicks={0}\r\n", e.Clicks);
        theData += String.Format ("Delta={0}\r\n", e.Delta);
        theData += String.Format ("Location={0}\r\n", e.Location);
        theData += String.Format ("X={0}\r\n", e.X);
        theData += String.Format ("Y={0}\r\n", e.Y);

        theData += "\r\n";
        return theData;
    }
    
    protected override void Dispose(bool disposing)
    {
        if(disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose (disposing);
    }

    /// <summary>
    /// Public, and run both by the constructor and by ResetControls, so each call builds a fresh
    /// components container, status strip, labels and tooltips.
    /// </summary>
    public void  InitializeComponent  ()
    {
    this.components = new System.ComponentModel.Container();
    this.SS_BasicStatus = new System.Windows.Forms.StatusStrip();
    this.L_Function = new System.Windows.Forms.ToolStripStatusLabel();
    this.L_Status = new System.Windows.Forms.ToolStripStatusLabel();
    this.L_Error = new System.Windows.Forms.ToolStripStatusLabel();
    this.L_Spacer1 = new System.Windows.Forms.ToolStripStatusLabel();
    this.toolTipBasicForm1 = new System.Windows.Forms.ToolTip(this.components);
    this.toolTipBasicForm2 = new System.Windows.Forms.ToolTip(this.components);
    this.SS_BasicStatus.SuspendLayout();
    this.SuspendLayout();
    // 
    // SS_BasicStatus
    // 
    this.SS_BasicStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.L_Function,
            this.L_Status,
            this.L_Error,
            this.L_Spacer1});
    // The strip is 22 pixels high and placed at Y 47, so it fills the 69-pixel client height set
    // below (47 + 22).
    this.SS_BasicStatus.Location = new System.Drawing.Point(0, 47);
    this.SS_BasicStatus.Name = "SS_BasicStatus";
    this.SS_BasicStatus.ShowItemToolTips = true;
    this.SS_BasicStatus.Size = new System.Drawing.Size(332, 22);
    this.SS_BasicStatus.TabIndex = 0;
    this.SS_BasicStatus.Tag = "";
    this.SS_BasicStatus.Text = "Basic Status";
    this.toolTipBasicForm2.SetToolTip(this.SS_BasicStatus, "Status Bar: Function, Status, Error");
    // 
    // L_Function
    // 
    this.L_Function.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
    this.L_Function.Name = "L_Function";
    this.L_Function.Size = new System.Drawing.Size(62, 17);
    this.L_Function.Tag = "";
    this.L_Function.Text = "Function=";
    this.L_Function.ToolTipText = "Current Function";
    // 
    // L_Status
    // 
    this.L_Status.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
    this.L_Status.Name = "L_Status";
    this.L_Status.Size = new System.Drawing.Size(47, 17);
    this.L_Status.Tag = "";
    this.L_Status.Text = "Status=";
    this.L_Status.ToolTipText = "Status of Current Function";
    // 
    // L_Error
    // 
    this.L_Error.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
    this.L_Error.Name = "L_Error";
    this.L_Error.Size = new System.Drawing.Size(40, 17);
    this.L_Error.Tag = "";
    this.L_Error.Text = "Error=";
    this.L_Error.ToolTipText = "Error Condition for Current Function";
    // 
    // L_Spacer1
    // 
    this.L_Spacer1.Name = "L_Spacer1";
    this.L_Spacer1.Size = new System.Drawing.Size(0, 17);
    // 
    // toolTipBasicForm2
    // 
    this.toolTipBasicForm2.AutomaticDelay = 5000;
    // This balloon tooltip, with the 5000 ms automatic delay set above, carries the status strip's
    // tip, while toolTipBasicForm1 carries the form's.
    this.toolTipBasicForm2.IsBalloon = true;
    // 
    // BasicForm
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(332, 69);
    this.Controls.Add(this.SS_BasicStatus);
    this.Name = "BasicForm";
    this.Tag = "";
    this.Text = "Basic Form";
    this.toolTipBasicForm1.SetToolTip(this, "Basic Form");
    this.SS_BasicStatus.ResumeLayout(false);
    this.SS_BasicStatus.PerformLayout();
    this.ResumeLayout(false);
    this.PerformLayout();

    }
}
}
