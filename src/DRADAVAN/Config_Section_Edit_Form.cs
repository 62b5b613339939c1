/*
 * A separate window for editing the text of one config section. The caller fills m_SectionName,
 * m_SectionContents and m_APP_Form_Location before showing it. On Load the window is placed,
 * titled, filled and sized to the text. SAVE writes the edited text back to m_SectionContents and
 * sets m_SaveContents before closing, while CANCEL closes with m_SaveContents false, so a
 * FormClosing handler can decide whether to keep the result.
 */
namespace DRADAVAN
{
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


public class Config_Section_Edit_Form : System.Windows.Forms.Form
{
    //  public Variables

    public String       m_SectionName = "";
    /// <summary>
    /// An input before Load and an output after SAVE; after CANCEL it still holds the text it was
    /// given.
    /// </summary>
    public String       m_SectionContents = "";
    public Boolean      m_SaveContents = false;
    public Point        m_APP_Form_Location;

    private System.Windows.Forms.TextBox    T_SectionContents;
    private System.Windows.Forms.Button     B_SAVE;
    private System.Windows.Forms.Button     B_CANCEL;

    private System.ComponentModel.IContainer components = null;


    public
    Config_Section_Edit_Form ()
    {
    InitializeComponent ();
    }

    /// <summary>
    /// The fields are set before Close because Close raises FormClosing, where the owner reads
    /// m_SaveContents and m_SectionContents.
    /// </summary>
    private void  B_SAVE_Click  (object sender, EventArgs e)
    {
        m_SaveContents = true;
        m_SectionContents = T_SectionContents.Text;
        Close ();
    }

    private void  B_CANCEL_Click  (object sender, EventArgs e)
    {
        m_SaveContents = false;
        Close ();
    }

    /// <summary>
    /// Width is scaled by 5/3 and height by 7/4, then the margin and the button row are added, with
    /// caps at a quarter of the screen width and half its height. A 300x150 measure becomes
    /// 500x262, then 510x272, then 510x304 once the text box top of 32 is added. On a 1920x1080
    /// screen the width cap of 480 makes the client size 480x304.
    /// </summary>
    private void  Config_Section_Edit_Form_Load  (object sender, EventArgs e)
    {
    Point       thePosition;
    Size        theMargin = new Size (10, 10);
    Size        theTitlebarSize = new Size (20, 120);
    Size        theTextSize;
    Size        theScreenSize;
  
        //  set the window position based on App FOrm position
        thePosition = m_APP_Form_Location;
        // Opens 20 pixels right of and 120 pixels below the given location.
        thePosition.X += theTitlebarSize.Width;
        thePosition.Y += theTitlebarSize.Height;
        this.Location = thePosition;

        this.Text = String.Format ("[{0}]", m_SectionName);

        T_SectionContents.Text = m_SectionContents;
        // Puts the caret at the start with nothing highlighted.
        T_SectionContents.Select (0, 0);

        // Measured with the form's font, not the Consolas font of the text box, so the scale
        // factors below make up the difference.
        theTextSize = TextRenderer.MeasureText (T_SectionContents.Text, this.Font);
        theTextSize.Width *= 5;
        theTextSize.Width /= 3;
        theTextSize.Height *= 7;
        theTextSize.Height /= 4;
        theTextSize += theMargin;
        // Room for the button row above the text box.
        theTextSize.Height += T_SectionContents.Top;

        // VirtualScreen spans all monitors, so on a multi-monitor desktop the caps come from the
        // combined area.
        theScreenSize = SystemInformation.VirtualScreen.Size;
        if (theTextSize.Width > theScreenSize.Width / 4)   { theTextSize.Width = theScreenSize.Width / 4; }
        if (theTextSize.Height > theScreenSize.Height / 2) { theTextSize.Height = theScreenSize.Height / 2; }

        this.ClientSize = theTextSize;
    }

    /// <summary>
    /// Marks Tab as an input key so the text box gets it instead of it moving focus to the buttons.
    /// </summary>
    private void  T_SectionContents_PreviewKeyDown  (object sender, PreviewKeyDownEventArgs e)
    {
        if (e.KeyCode == Keys.Tab)          { e.IsInputKey = true; }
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
    this.T_SectionContents = new System.Windows.Forms.TextBox();
    this.B_SAVE = new System.Windows.Forms.Button();
    this.B_CANCEL = new System.Windows.Forms.Button();
    this.SuspendLayout();
    // 
    // T_SectionContents
    // 
    this.T_SectionContents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
    this.T_SectionContents.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    // Sits below the buttons, which end at Y 26, and is anchored on all sides, so it grows with
    // the ClientSize set in Load.
    this.T_SectionContents.Location = new System.Drawing.Point(2, 32);
    this.T_SectionContents.Multiline = true;
    this.T_SectionContents.Name = "T_SectionContents";
    this.T_SectionContents.ScrollBars = System.Windows.Forms.ScrollBars.Both;
    this.T_SectionContents.Size = new System.Drawing.Size(663, 299);
    this.T_SectionContents.TabIndex = 0;
    // No wrapping with both scroll bars keeps each line of the section on one line.
    this.T_SectionContents.WordWrap = false;
    this.T_SectionContents.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.T_SectionContents_PreviewKeyDown);
    // 
    // B_SAVE
    // 
    this.B_SAVE.Location = new System.Drawing.Point(2, 3);
    this.B_SAVE.Name = "B_SAVE";
    this.B_SAVE.Size = new System.Drawing.Size(75, 23);
    this.B_SAVE.TabIndex = 1;
    this.B_SAVE.Text = "SAVE";
    this.B_SAVE.UseVisualStyleBackColor = true;
    this.B_SAVE.Click += new System.EventHandler(this.B_SAVE_Click);
    // 
    // B_CANCEL
    // 
    this.B_CANCEL.Location = new System.Drawing.Point(77, 3);
    this.B_CANCEL.Name = "B_CANCEL";
    this.B_CANCEL.Size = new System.Drawing.Size(75, 23);
    this.B_CANCEL.TabIndex = 2;
    this.B_CANCEL.Text = "CANCEL";
    this.B_CANCEL.UseVisualStyleBackColor = true;
    this.B_CANCEL.Click += new System.EventHandler(this.B_CANCEL_Click);
    // 
    // Config_Section_Edit_Form
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(667, 331);
    this.Controls.Add(this.B_CANCEL);
    this.Controls.Add(this.B_SAVE);
    this.Controls.Add(this.T_SectionContents);
    this.Name = "Config_Section_Edit_Form";
    this.Text = "Config Section Edit Form";
    this.Load += new System.EventHandler(this.Config_Section_Edit_Form_Load);
    this.ResumeLayout(false);
    this.PerformLayout();

    }
}
}
