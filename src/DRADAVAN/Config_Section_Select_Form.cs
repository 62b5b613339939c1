/*
 * Lists the config file's sections in a combo box and opens an edit window for the one picked.
 * When that window closes with SAVE, this form writes every section back and then closes itself.
 * Load positions the window and calls Edit_Selection, which reads names and contents from
 * m_Globals.ConfigFileObject into two parallel lists and preselects m_SectionName. A selection
 * opens Config_Section_Edit_Form, and its FormClosing leads to SaveContents. m_Globals, m_BasicApp
 * and m_APP_Form_Location must be set before the form is shown.
 */
namespace DRADAVAN
{
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


public class Config_Section_Select_Form : System.Windows.Forms.Form
{
    //  public Variables

    public String                       m_SectionName = "";
    public BasicApp                     m_BasicApp;
    public Globals                      m_Globals;
    public Point                        m_APP_Form_Location;
    /// <summary>
    /// Matched exactly and case-sensitively against m_SectionName; saving one of these sections
    /// sets the restart flag on m_BasicApp.
    /// </summary>
    private String[]                    mySection_Restart_List = new String[] 
                                            { "Network", "Antennas", "Bands", "Weather" };


    //  private Variables
    private ArrayList                   m_ConfigSectionNames;
    /// <summary>
    /// Parallel to m_ConfigSectionNames: the text at index i belongs to the name at index i, and
    /// SaveContents relies on that.
    /// </summary>
    private ArrayList                   m_ConfigSections;
    private String                      m_SectionContents = "";

    private Config_Section_Edit_Form    m_Config_Section_Edit_Form;

    private System.Windows.Forms.Label      L_Select_Section;
    private System.Windows.Forms.ComboBox   CB_Select_Section;

    private System.ComponentModel.IContainer components = null;


    public Config_Section_Select_Form  ()
    {
    InitializeComponent ();
    }

    private void  Config_Selection_Select_Form_Load  (object sender, EventArgs e)
    {
    Point     thePosition;
    Size      theMargin = new Size (10, 10);

        //  set the window position based on App FOrm position
        thePosition = m_APP_Form_Location;
        // Opens 10 pixels right of and below the given location.
        thePosition.X += theMargin.Width;
        thePosition.Y += theMargin.Height;
        this.Location = thePosition;

        Edit_Selection ();
    }

    private void CB_Select_Section_SelectedIndexChanged(object sender, EventArgs e)
    {
    int         theItemIndex;

        theItemIndex = this.CB_Select_Section.SelectedIndex;
        // A SelectedIndex of -1 (nothing chosen, or the reset in Edit_Selection) is skipped so no
        // editor opens.
        if (theItemIndex >= 0)
        {
            this.m_SectionName = this.CB_Select_Section.Items [theItemIndex].ToString ();
            Edit_Section (this.m_SectionName);
        }
    }

    public void Edit_Selection ()
    {
    IniConfigFile       theIniFile;
    int                 theIndex;

        theIniFile = m_Globals.ConfigFileObject;
        theIniFile.RefreshBuffer ();
        // A leading CRLF lets a header on the first line be listed, so SaveContents keeps it.
        m_ConfigSectionNames = theIniFile.GetSectionNames ("^.+$", "\r\n" + theIniFile.Buffer);
        // The names list is passed by ref, so the list used below is whatever this call leaves in
        // it.
        m_ConfigSections = IniConfigFile.Get_Config_Sections (theIniFile, ref m_ConfigSectionNames);

        foreach (String theSectionName in m_ConfigSectionNames)
        {
             CB_Select_Section.Items.Add (theSectionName);
        }

        if (m_SectionName != String.Empty)
        {
            // FindString returns the first item that starts with the text, ignoring case, or -1 if
            // none does.
            theIndex = CB_Select_Section.FindString (m_SectionName);
            // Forcing -1 first makes the next assignment a real change, so SelectedIndexChanged
            // fires and opens the editor even if that index was already selected. An index of -1
            // opens nothing.
            CB_Select_Section.SelectedIndex = -1;
            CB_Select_Section.SelectedIndex = theIndex;
        }
    }

    /// <summary>
    /// Shows the editor without waiting for it, so each new selection opens another editor and the
    /// field keeps only the latest one. The closing handler is added after Show, which is enough
    /// because closing needs user action.
    /// </summary>
    private void  Edit_Section  (String theSectionName)
    {
    Point       thePosition;

        m_SectionContents = m_Globals.ConfigFileObject.GetSection (theSectionName, true, true);

        thePosition = m_APP_Form_Location;
        m_Config_Section_Edit_Form = new Config_Section_Edit_Form ();
        m_Config_Section_Edit_Form.m_APP_Form_Location = m_APP_Form_Location;
        m_Config_Section_Edit_Form.m_SectionName = m_SectionName;
        m_Config_Section_Edit_Form.m_SectionContents = m_SectionContents;
        m_Config_Section_Edit_Form.Show ();
        m_Config_Section_Edit_Form.FormClosing += MyConfig_Section_Edit_Form_FormClosing;
    }


    private void  MyConfig_Section_Edit_Form_FormClosing  (
                                                object sender, 
                                                FormClosingEventArgs e
                                                           )
    {
        Config_Section_Edit_Form theEditForm = (Config_Section_Edit_Form) sender;
        if (theEditForm.m_SaveContents)
        {
            // The field is reset to the form that actually closed, so SaveContents reads that
            // editor's text even when a later editor was opened.
            m_Config_Section_Edit_Form = theEditForm;
            m_SectionName = theEditForm.m_SectionName;
            SaveContents ();
            // Only a save closes this window; a cancelled edit leaves it open for another choice.
            Close ();
        }
    }


    public void  SaveContents ()
    {
    int     theIndex;

        // IndexOf uses exact string equality. A name missing from the list gives -1, and the
        // assignment below then throws ArgumentOutOfRangeException.
        theIndex = m_ConfigSectionNames.IndexOf (m_SectionName);
        m_ConfigSections [theIndex] = m_Config_Section_Edit_Form.m_SectionContents;

        // The whole section list is handed over with the file path, not just the edited section.
        IniConfigFile.Append_Sections (
                                       m_Globals.ConfigFileObject.ConfigFullpath,
                                       m_ConfigSections
                                       );

        if (mySection_Restart_List.Contains (m_SectionName)) 
        {
            m_BasicApp.m_Application_Restart = true;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if(disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose (disposing);
    }

    private void  InitializeComponent  ()
    {
    this.L_Select_Section = new System.Windows.Forms.Label();
    this.CB_Select_Section = new System.Windows.Forms.ComboBox();
    this.SuspendLayout();
    // 
    // L_Select_Section
    // 
    this.L_Select_Section.AutoSize = true;
    this.L_Select_Section.Location = new System.Drawing.Point(13, 13);
    this.L_Select_Section.Name = "L_Select_Section";
    this.L_Select_Section.Size = new System.Drawing.Size(76, 13);
    this.L_Select_Section.TabIndex = 0;
    this.L_Select_Section.Text = "Select Section";
    // 
    // CB_Select_Section
    // 
    this.CB_Select_Section.FormattingEnabled = true;
    this.CB_Select_Section.Location = new System.Drawing.Point(16, 30);
    this.CB_Select_Section.Name = "CB_Select_Section";
    this.CB_Select_Section.Size = new System.Drawing.Size(195, 21);
    this.CB_Select_Section.TabIndex = 1;
    this.CB_Select_Section.SelectedIndexChanged += new System.EventHandler(this.CB_Select_Section_SelectedIndexChanged);
    // 
    // Config_Selection_Select_Form
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(349, 67);
    this.Controls.Add(this.CB_Select_Section);
    this.Controls.Add(this.L_Select_Section);
    this.Name = "Config_Selection_Select_Form";
    this.Text = "Config Selection Select Form";
    this.Load += new System.EventHandler(this.Config_Selection_Select_Form_Load);
    this.ResumeLayout(false);
    this.PerformLayout();

    }
}
}
