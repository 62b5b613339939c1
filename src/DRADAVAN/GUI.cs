/*
 * Static Windows Forms helpers: Ctrl+A/C/V/X key handlers for text and combo boxes across a
 * control tree, filling, selecting and resizing list controls, and RichTextBox text tools. Font
 * and color settings are kept per control name in Globals.ConfigFile. The dialog methods apply the
 * user's choice, SaveControlParameters writes it, and LoadControlParameters reads it back. When a
 * control has no stored font, LoadControlParameters falls back to SetDefaultControlParameters,
 * which seeds a shared "DefaultControl" section. Colors are stored as known-color names or eight
 * hex ARGB digits, and ResizeTextBox keeps one shared saved size between its expand and collapse
 * calls.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Collections;
using System.Collections.Generic;

namespace DRADAVAN
{
    public class GUI
    {
        // Font configuration
        private const string c_Default_FontName     = "Consolas";
        /// <summary>
        /// Size in points as text; LoadControlParameters parses it and clamps it to 6..24.
        /// </summary>
        private const string c_Default_FontSize     = "11";
        private const string c_Default_Bold         = "false";
        private const string c_Default_Italic       = "false";
        private const string c_Default_Underline    = "false";
        private const string c_Default_Strikeout    = "false";

        /// <summary>
        /// Known-color names, so EncodeColor resolves them through Color.FromName rather than
        /// through its hex branch.
        /// </summary>
        private const string c_Default_ForeColor    = "WindowText";
        private const string c_Default_BackColor    = "Window";

        /// <summary>
        /// Matches on the last segment of each child's full type name, so only exact TextBox and
        /// ComboBox classes get handlers and subclasses are skipped. Only TabControl pages and
        /// Panels are searched for nested children. Just the controls present at the time of the
        /// call are covered, so controls added later need another call.
        /// </summary>
        public static void SetupShortCutKeys(Control theControl)
        {
            IEnumerator theEnumerator = theControl.Controls.GetEnumerator();
            while(theEnumerator.MoveNext())
            {
                Control c = (Control)theEnumerator.Current;
                Type t = c.GetType();
                string controlType = t.ToString();
                string[] nameParts = controlType.Split('.');
                switch (nameParts[nameParts.GetUpperBound(0)])
                {
                    case "TextBox":
                        // Removing before adding keeps repeated calls from subscribing the handler
                        // twice, which would run each shortcut twice per key release.
                        c.KeyUp -= M_ShortCutHandler_TextBox;
                        c.KeyUp += M_ShortCutHandler_TextBox;
                        break;
                    case "ComboBox":
                        c.KeyUp -= M_ShortCutHandler_ComboBox;
                        c.KeyUp += M_ShortCutHandler_ComboBox;
                        break;
                    case "TabControl":
                        // The children of a TabControl are its pages, and the recursive call scans
                        // each page's own children.
                        foreach (Control cc in c.Controls)
                        {
                            SetupShortCutKeys(cc);
                        }
                        break;
                    case "Panel":
                        SetupShortCutKeys(c);
                        break;
                }
            }
        }

        /// <summary>
        /// The KeyValue of a letter key is its uppercase ASCII code, so the cast to char lets the
        /// switch match 'A', 'C', 'V' and 'X' whether or not Shift is held.
        /// </summary>
        public static void M_ShortCutHandler_TextBox(object sender, KeyEventArgs e)
        {
            if (!e.Control) return;     // must be control-ized for a valid shortcut key

            char theCharacter = (char)e.KeyValue;
            string theText = "";

            TextBox theTextBox = (TextBox)sender;
            switch (theCharacter)
            {
                case 'A':
                    theTextBox.SelectAll();
                    break;
                case 'C':
                    // The clipboard is cleared before the selection is read, so copying with
                    // nothing selected leaves the clipboard empty.
                    Clipboard.Clear();
                    theText = theTextBox.SelectedText;
                    if (String.Empty != theText) Clipboard.SetText(theText);
                    break;
                case 'V':
                    if (theTextBox.ShortcutsEnabled) break;     // the native control already pasted
                    // Reached only when ShortcutsEnabled is false; the clipboard text replaces the
                    // current selection, or is inserted at the caret when nothing is selected.
                    theText = Clipboard.GetText();
                    theTextBox.SelectedText = theText;
                    break;
                case 'X':
                    if (theTextBox.ShortcutsEnabled) break;     // the native control already cut
                    Clipboard.Clear();
                    theText = theTextBox.SelectedText;
                    if (String.Empty != theText) Clipboard.SetText(theText);
                    theTextBox.SelectedText = "";
                    break;
            }
        }
        /// <summary>
        /// Offers the same shortcuts as the text box handler, but paste and cut are performed here
        /// only for the DropDownList style.
        /// </summary>
        public static void M_ShortCutHandler_ComboBox(object sender, KeyEventArgs e)
        {
            if (!e.Control) return;     // must be control-ized for a valid shortcut key

            char theCharacter = (char)e.KeyValue;
            string theText = "";

            ComboBox theComboBox = (ComboBox)sender;
            switch (theCharacter)
            {
                case 'A':
                    theComboBox.SelectAll();
                    break;
                case 'C':
                    Clipboard.Clear();
                    theText = theComboBox.SelectedText;
                    if (String.Empty != theText) Clipboard.SetText(theComboBox.SelectedText);
                    break;
                case 'V':
                    if (theComboBox.DropDownStyle != ComboBoxStyle.DropDownList) break;     // the native edit part already pasted
                    theText = Clipboard.GetText();
                    theComboBox.SelectedText = theText;
                    break;
                case 'X':
                    if (theComboBox.DropDownStyle != ComboBoxStyle.DropDownList) break;     // the native edit part already cut
                    Clipboard.Clear();
                    theText = theComboBox.SelectedText;
                    if (String.Empty != theText) Clipboard.SetText(theText);
                    theComboBox.SelectedText = "";
                    break;
            }
        }

        /// <summary>
        /// Item 0 is always the blank entry, which is what SelectComboBoxItem falls back to. Every
        /// ArrayList element must be a string, since the foreach casts each one and throws
        /// InvalidCastException otherwise.
        /// </summary>
        public static void PopulateComboBox(ref ComboBox theComboBox, ref ArrayList theArrayList)
        {
            theComboBox.Items.Clear();                              // clear the current items
            theComboBox.Items.Add("");                              // add a blank item

            foreach (string p in theArrayList) theComboBox.Items.Add(p);       // add the new items
        }

        /// <summary>
        /// Collapsed shows one row and expanded shows every item. Each row is the first item's
        /// height plus half the vertical margin, with a floor of one item plus the full margin.
        /// With item height 15 and a 6-pixel margin, collapsed (15+3)*1 = 18 is raised to 21, and
        /// expanded with 4 items gives 18*4 = 72. An empty list keeps its size.
        /// </summary>
        public static void ResizeCheckedListBox(ref CheckedListBox theCheckedListBox, bool isExpanded = false)
        {
            int itemsCount = theCheckedListBox.Items.Count;     // get the item count
            if (itemsCount > 0)
            {
                int rowsTotal = isExpanded == true ? itemsCount : 1;
                Size theSize = theCheckedListBox.Size;
                int itemHeight = theCheckedListBox.GetItemHeight(0);    // get the height of the first item
                int marginV = theCheckedListBox.Margin.Vertical;
                theSize.Height = (itemHeight + ((50 * marginV) / 100)) * rowsTotal;
                theSize.Height = Math.Max(theSize.Height, (itemHeight + marginV));
                theCheckedListBox.Size = theSize;
            }
        }

        /// <summary>
        /// One saved size shared by every text box: expanding stores the box's size here and
        /// collapsing restores it. Collapsing before any expand applies 0x0. After expanding two
        /// boxes, collapsing the first gives it the second's size.
        /// </summary>
        private static Size m_CurrentSize = new Size(0,0);
        public static void ResizeTextBox(ref TextBox theTextBox, bool isExpanded = false)
        {
            if (!isExpanded)
            {
                theTextBox.Size = m_CurrentSize;
            }
            else
            {
                m_CurrentSize = theTextBox.Size;
                int count = theTextBox.Lines.Count();
                if (count <= 1) count = 1;
                Size theSize = theTextBox.Size;
                // One line is the font height plus the vertical margin, multiplied by the line
                // count with a minimum of one. Font.Height 17 and margin 6 with 3 lines give 23*3
                // = 69; only the height changes.
                theSize.Height = theTextBox.Font.Height + theTextBox.Margin.Vertical;
                theTextBox.Height = theSize.Height * count;
            }
        }
        /// <summary>
        /// First falls back to item 0, the blank entry after PopulateComboBox. Then selects the
        /// first item whose ToString equals theValue exactly, case included. An empty list is left
        /// untouched.
        /// </summary>
        public static void SelectComboBoxItem(ref ComboBox theComboBox, string theValue)
        {
            if (theComboBox.Items.Count > 0)
            {
                theComboBox.SelectedItem = theComboBox.Items[0];
                for (int i = 0; i < theComboBox.Items.Count; i++)
                {
                    if (theValue == theComboBox.Items[i].ToString())
                    {
                        theComboBox.SelectedItem = theComboBox.Items[i];
                        break;
                    }
                }
            }
        }

        public enum FontSelectionStatus { FontNotSelected, FontSelected, FontSelectionError };
        /// <summary>
        /// On OK the chosen font and color are saved to the config file and then loaded back, so
        /// the control ends up with the stored form of the choice; a 36-point pick becomes 24
        /// through the clamp in LoadControlParameters. An exception from the dialog, the save or
        /// the load returns FontSelectionError.
        /// </summary>
        public static FontSelectionStatus ConfigureFont(Control theControl)
        {
            FontSelectionStatus theStatus;
            FontDialog theFontDialog = new FontDialog();
            theFontDialog.AllowScriptChange = true;
            theFontDialog.AllowSimulations = true;
            theFontDialog.AllowVectorFonts = true;
            theFontDialog.AllowVerticalFonts = true;
            theFontDialog.FixedPitchOnly = false;
            theFontDialog.FontMustExist = true;
            theFontDialog.ShowApply = true;
            theFontDialog.ShowColor = true;
            theFontDialog.ShowEffects = true;
            theFontDialog.ShowHelp = true;
            theFontDialog.Font = theControl.Font;
            theFontDialog.Color = theControl.ForeColor;
            try
            {
                DialogResult theDialogResult = theFontDialog.ShowDialog();

                if (theDialogResult == DialogResult.OK)
                {
                    theControl.Font = theFontDialog.Font;
                    theControl.ForeColor = theFontDialog.Color;
                    SaveControlParameters(theControl);
                    LoadControlParameters(theControl);

                    theStatus = FontSelectionStatus.FontSelected;
                }
                else
                {
                    theStatus = FontSelectionStatus.FontNotSelected;
                }
            }
            catch 
            {
                theStatus = FontSelectionStatus.FontSelectionError;
            }
            return theStatus;
        }

        public enum ColorSelectionStatus { ColorNotSelected, ColorSelected, ColorSelectionError };
        /// <summary>
        /// Uses the same save-then-load pattern as ConfigureFont but has no try block, so an
        /// exception from the dialog or the config file reaches the caller.
        /// </summary>
        public static ColorSelectionStatus ConfigureColorForeground(Control theControl)
        {
            ColorSelectionStatus theStatus;
            ColorDialog theColorDialog = new ColorDialog();
            theColorDialog.ShowHelp     = true;
            theColorDialog.AllowFullOpen = true;

            // OPTIONS
            theColorDialog.AnyColor = true;
            theColorDialog.SolidColorOnly = false;
            theColorDialog.Color = theControl.ForeColor;

            DialogResult result = theColorDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                theControl.ForeColor = theColorDialog.Color;
                SaveControlParameters(theControl);
                LoadControlParameters(theControl);
                theStatus = ColorSelectionStatus.ColorSelected;
            }
            else
            {
                theStatus = ColorSelectionStatus.ColorNotSelected;
            }
            return theStatus;
        }
        /// <summary>
        /// Background counterpart of the method above; the stored BackColor is read back through
        /// EncodeColor during the load.
        /// </summary>
        public static ColorSelectionStatus ConfigureColorBackground(Control theControl)
        {
            ColorSelectionStatus theStatus;
            ColorDialog theColorDialog = new ColorDialog();
            theColorDialog.ShowHelp = true;
            theColorDialog.AllowFullOpen = true;

            // OPTIONS
            theColorDialog.AnyColor = true;
            theColorDialog.SolidColorOnly = false;
            theColorDialog.Color = theControl.BackColor;

            DialogResult result = theColorDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                theControl.BackColor = theColorDialog.Color;
                SaveControlParameters(theControl);
                LoadControlParameters(theControl);
                theStatus = ColorSelectionStatus.ColorSelected;
            }
            else
            {
                theStatus = ColorSelectionStatus.ColorNotSelected;
            }
            return theStatus;
        }

        /// <summary>
        /// Builds three CRLF-terminated lines: the control name; the font name and size followed by
        /// ", Bold" and the like for each set style; and both colors in Color.ToString form, such
        /// as "Color [WindowText]".
        /// </summary>
        public static string DisplayControlParameters(Control theControl)
        {
            string theFontName  = theControl.Font.Name;
            double theFontSize  = (double)theControl.Font.Size;
            bool isBold         = theControl.Font.Bold;
            bool isItalic       = theControl.Font.Italic;
            bool isUnderline    = theControl.Font.Underline;
            bool isStrikeout    = theControl.Font.Strikeout;
            Color theForeColor  = theControl.ForeColor;
            Color theBackColor  = theControl.BackColor;

            string theParameters = "";
            theParameters += String.Format("Control={0}\r\n", theControl.Name);
            theParameters += String.Format("FontName={0} Size={1}", theFontName, theFontSize);
            if (isBold) theParameters += ", Bold";
            if (isItalic) theParameters += ", Italic";
            if (isUnderline) theParameters += ", Underline";
            if (isStrikeout) theParameters += ", Strikeout";
            theParameters += "\r\n";
            theParameters += String.Format("ForeColor={0}, BackColor={1}\r\n", theForeColor, theBackColor);
            return theParameters;
        }

        /// <summary>
        /// Copies the eight settings of the shared "DefaultControl" section into the control's own
        /// section, overwriting what it held. When that section has no FontName, the eight built-in
        /// defaults are written there first, so later calls for other controls read them from the
        /// file.
        /// </summary>
        public static void SetDefaultControlParameters(Control theControl)
        {
            string defaultKey   = "DefaultControl";     // this is because this is the local application GLOBAL (the key is defaultKey)
            string theFontName = Globals.ConfigFile.GetParameter(defaultKey, "FontName");
            string theFontSize = Globals.ConfigFile.GetParameter(defaultKey, "FontSize");
            string isBold = Globals.ConfigFile.GetParameter(defaultKey, "Bold");
            string isItalic = Globals.ConfigFile.GetParameter(defaultKey, "Italic");
            string isUnderline = Globals.ConfigFile.GetParameter(defaultKey, "Underline");
            string isStrikeout = Globals.ConfigFile.GetParameter(defaultKey, "Strikeout");
            string theForeColor = Globals.ConfigFile.GetParameter(defaultKey, "ForeColor");
            string theBackColor = Globals.ConfigFile.GetParameter(defaultKey, "BackColor");
            if (theFontName.Length <= 0)
            {
                theFontName = c_Default_FontName;
                theFontSize = c_Default_FontSize;
                isBold = "false";
                isItalic = "false";
                isUnderline = "false";
                isStrikeout = "false";
                theForeColor = c_Default_ForeColor;
                theBackColor = c_Default_BackColor;

                Globals.ConfigFile.SetParameter(defaultKey, "FontName", theFontName);
                Globals.ConfigFile.SetParameter(defaultKey, "FontSize", theFontSize);
                Globals.ConfigFile.SetParameter(defaultKey, "Bold", isBold);
                Globals.ConfigFile.SetParameter(defaultKey, "Italic", isItalic);
                Globals.ConfigFile.SetParameter(defaultKey, "Underline", isUnderline);
                Globals.ConfigFile.SetParameter(defaultKey, "Strikeout", isStrikeout);
                Globals.ConfigFile.SetParameter(defaultKey, "ForeColor", theForeColor);
                Globals.ConfigFile.SetParameter(defaultKey, "BackColor", theBackColor);
            }
            string theControlName = theControl.Name;    // this is used as the key
            Globals.ConfigFile.SetParameter(theControlName, "FontName", theFontName);
            Globals.ConfigFile.SetParameter(theControlName, "FontSize", theFontSize);
            Globals.ConfigFile.SetParameter(theControlName, "Bold", isBold);
            Globals.ConfigFile.SetParameter(theControlName, "Italic", isItalic);
            Globals.ConfigFile.SetParameter(theControlName, "Underline", isUnderline);
            Globals.ConfigFile.SetParameter(theControlName, "Strikeout", isStrikeout);
            Globals.ConfigFile.SetParameter(theControlName, "ForeColor", theForeColor);
            Globals.ConfigFile.SetParameter(theControlName, "BackColor", theBackColor);
        }

        /// <summary>
        /// Rebuilds the control's font and colors from its section. Size text that fails to parse
        /// becomes 8, and any size is clamped to 6..24, so "30" gives 24. A style is added only for
        /// the exact text "True", the form that bool.ToString writes in SaveControlParameters, so
        /// the lowercase "false" defaults give a regular font.
        /// </summary>
        public static void LoadControlParameters(Control theControl)
        {
            string theControlName = theControl.Name;
            string theFontName = Globals.ConfigFile.GetParameter(theControlName, "FontName");
            string theFontSize = Globals.ConfigFile.GetParameter(theControlName, "FontSize");
            string isBold = Globals.ConfigFile.GetParameter(theControlName, "Bold");
            string isItalic = Globals.ConfigFile.GetParameter(theControlName, "Italic");
            string isUnderline = Globals.ConfigFile.GetParameter(theControlName, "Underline");
            string isStrikeout = Globals.ConfigFile.GetParameter(theControlName, "Strikeout");
            string theForeColor = Globals.ConfigFile.GetParameter(theControlName, "ForeColor");
            string theBackColor = Globals.ConfigFile.GetParameter(theControlName, "BackColor");
            if (theFontName.Length > 0)
            {
                float fontSize;
                try
                {
                    fontSize = Convert.ToSingle(theFontSize);
                }
                catch
                {
                    fontSize = 8F;
                }
                if (fontSize < 6F) fontSize = 6F;
                if (fontSize > 24F) fontSize = 24F;

                Font theFont = new System.Drawing.Font(theFontName, fontSize);
                FontStyle theFontStyle = FontStyle.Regular;
                if (isBold == "True") theFontStyle |= FontStyle.Bold;
                if (isItalic == "True") theFontStyle |= FontStyle.Italic;
                if (isUnderline == "True") theFontStyle |= FontStyle.Underline;
                if (isStrikeout == "True") theFontStyle |= FontStyle.Strikeout;
                theFont = new Font(theFont, theFontStyle);

                theControl.Font = theFont;
                theControl.ForeColor = EncodeColor(theForeColor);
                theControl.BackColor = EncodeColor(theBackColor);
            }
            else
            {
                // With no stored font, defaults are written under this control's name and the
                // method calls itself once more. This ends only if the config file returns the
                // non-empty FontName just written.
                SetDefaultControlParameters(theControl);
                LoadControlParameters(theControl);
            }
        }

        /// <summary>
        /// Writes the control's current font and colors under its Name, so controls with the same
        /// name share one section. Colors pass through DecodeColor so that EncodeColor can read
        /// them back.
        /// </summary>
        public static void SaveControlParameters(Control theControl)
        {
            string theControlName = theControl.Name;
            string theFontName = theControl.Font.Name;
            string theFontSize = theControl.Font.Size.ToString();
            string isBold = theControl.Font.Bold.ToString();
            string isItalic = theControl.Font.Italic.ToString();
            string isUnderline = theControl.Font.Underline.ToString();
            string isStrikeout = theControl.Font.Strikeout.ToString();
            string theForeColor = DecodeColor(theControl.ForeColor);
            string theBackColor = DecodeColor(theControl.BackColor);
            
            Globals.ConfigFile.SetParameter(theControlName, "FontName", theFontName);
            Globals.ConfigFile.SetParameter(theControlName, "FontSize", theFontSize);
            Globals.ConfigFile.SetParameter(theControlName, "Bold", isBold);
            Globals.ConfigFile.SetParameter(theControlName, "Italic", isItalic);
            Globals.ConfigFile.SetParameter(theControlName, "Underline", isUnderline);
            Globals.ConfigFile.SetParameter(theControlName, "Strikeout", isStrikeout);
            Globals.ConfigFile.SetParameter(theControlName, "ForeColor", theForeColor);
            Globals.ConfigFile.SetParameter(theControlName, "BackColor", theBackColor);
        }

        /// <summary>
        /// Drops only the alpha channel: FromArgb with three components gives alpha 255 with the
        /// same red, green and blue.
        /// </summary>
        public static Color GetOpaqueColor(Color theColor)
        {
            Color theOpaqueColor;
            if (theColor.A < 255)
            {
                theOpaqueColor = Color.FromArgb(theColor.R, theColor.G, theColor.B);
            }
            else
            {
                theOpaqueColor = theColor;
            }
            return theOpaqueColor;
        }
        /// <summary>
        /// Accepts a known-color name, checked by turning it into a KnownColor and comparing that
        /// name with the input; the comparison is case-sensitive, so "red" fails it. Otherwise
        /// accepts eight uppercase hex digits in alpha, red, green, blue order: "FF336699" gives
        /// A=255, R=51, G=102, B=153. Anything else becomes Black.
        /// </summary>
        public static Color EncodeColor(string theColorName)
        {
            Color theColor = Color.FromName(theColorName);
            if (theColor.ToKnownColor().ToString() != theColorName)
            {
                string hexPattern = @"[0-9A-F]{8}";
                if (Regex.IsMatch(theColorName, hexPattern))
                {
                    string alpha = theColorName.Substring(0, 2);
                    string red = theColorName.Substring(2, 2);
                    string green = theColorName.Substring(4, 2);
                    string blue = theColorName.Substring(6, 2);
                    int intAlpha = Convert.ToInt32(Conv.HexToDecimal(alpha));
                    int intRed = Convert.ToInt32(Conv.HexToDecimal(red));
                    int intGreen = Convert.ToInt32(Conv.HexToDecimal(green));
                    int intBlue = Convert.ToInt32(Conv.HexToDecimal(blue));
                    theColor = Color.FromArgb(intAlpha, intRed, intGreen, intBlue);
                }
                else
                {
                    theColor = Color.Black;
                }
            }
            return theColor;
        }
        /// <summary>
        /// Named colors are written by name, such as "WindowText". Others are written as the ARGB
        /// integer in uppercase hex, e.g. an opaque RGB(51,102,153) gives "FF336699", which the hex
        /// branch of EncodeColor reads back.
        /// </summary>
        public static string DecodeColor(Color theColor)
        {
            string theColorName;
            if (theColor.IsNamedColor)
            {
                theColorName = theColor.Name;
            }
            else
            {
                theColorName = theColor.ToArgb().ToString("X");
            }
            return theColorName;
        }

        /// <summary>
        /// A zero-length selection at the last character followed by ScrollToCaret shows the end of
        /// the text. Exceptions, such as the one from the -1 start an empty box produces, are
        /// swallowed.
        /// </summary>
        public static void ScrollToBottom(RichTextBox theRichTextBox)
        {
            try
            {
                theRichTextBox.Select(theRichTextBox.Text.Length - 1, 0);
                theRichTextBox.ScrollToCaret();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Purpose: WHEN DISPLAYING A FILE TO THE USER, LIMIT THE TEXT TO A SPECIFIC SIZE
        /// OBJECTIVE: THE MOST RECENT INFORMATION SHOULD BE IN THE LAST PART OF THE FILE
        /// CONSTRAINTS: (1) THE REFERENCE INDEX IS THE GIVEN PERCENTAGE OF THE STRING LENGTH
        ///				(2) FIND THE FIRST '\n' STARTING FROM THE REFERENCE INDEX
        ///				(3) DISPLAY THE STRING FROM THIS INDEX TO THE END OF THE STRING
        ///				(4) EXCEPTION: IF NO '\n' IS FOUND, PRINT ENTIRE STRING FROM THE BEGINNING
        /// </summary>
        public static string LimitTextDisplaySize(string theData, int theTailPercentage)
        {
            // FIND THE '\n' BEFORE THE '\r' IN CASE THERE ARE CONSECUTIVE '\r'
            string theString = "";
            int dataLength = theData.Length;
            // theTailPercentage must lie in 0..100 so the index stays within the string. With 1000
            // characters and 80, the search starts at 800; if the next '\n' is at 812, characters
            // 812 to 999 are returned, that '\n' included.
            int index = dataLength * theTailPercentage / 100;   // reference index is begining of tailing percentage
            int pos = theData.IndexOf('\n', index);             // find the beginning of the line
            // With no '\n' at or after the index, the whole text is returned from position 0.
            if (pos < 0) pos = 0;
            theString = theData.Substring(pos);
            return theString;
        }
        /// <summary>
        /// PURPOSE: APPLY A COLOR (AND OPTIONALLY A FONT) TO A RANGE OF TEXT, KEEPING THE CURRENT SELECTION
        /// </summary>
        public static void HighlightRichText(ref RichTextBox theRichTextBox, int theIndex, int theLength, Color theHighlightColor, Font theHighlightFont = null)
        {
            // Coloring works by selecting the range, so the caller's selection is saved first and
            // restored last; the caret and selection end where they were.
            int initial_pos = theRichTextBox.SelectionStart;
            int initial_len = theRichTextBox.SelectionLength;
            theRichTextBox.Select(theIndex, theLength);
            theRichTextBox.SelectionColor = theHighlightColor;
            if (theHighlightFont != null) theRichTextBox.SelectionFont = theHighlightFont;
            theRichTextBox.Select(initial_pos, initial_len);
        }

        /// <summary>
        /// Returns the whole line containing SelectionStart, without its '\n'. For Text
        /// "ab\ncd\nef" and SelectionStart 4, the scan back stops at 3, just after the '\n' at 2.
        /// The next '\n' is at 5, so "cd" is returned. On the last line the rest of the text is
        /// returned.
        /// </summary>
        public static string GetSelectedLine(RichTextBox theRichTextBox)
        {
            string theLine; int lineIndex, lineLength;
            string theText = theRichTextBox.SelectedText;
            int theIndex = theRichTextBox.SelectionStart;
            int theLength = theRichTextBox.SelectionLength;
            lineIndex = theIndex;
            // Scans back from the selection start to the preceding '\n'; the character just
            // before the start is checked first.
            while (lineIndex > 0)
            {
                // With no '\n' before the start, the scan stops at 0 and the line starts at 0.
                if (theRichTextBox.Text.Substring(lineIndex - 1, 1) == "\n")
                {
                    break;                 // not going to include the newline in the aseemply.
                }
                lineIndex -= 1;
            }
            // lineLength holds the position of the next '\n', not a length; the length given to
            // Substring is that position minus lineIndex.
            lineLength = theRichTextBox.Text.IndexOf('\n', lineIndex);
            if (lineLength < 0)
                theLine = theRichTextBox.Text.Substring(lineIndex);
            else
                theLine = theRichTextBox.Text.Substring(lineIndex, (lineLength - lineIndex));
            return theLine;
        }

        /// <summary>
        /// Returns the named group's text from the first match. No match, or a group name the
        /// pattern lacks, gives an empty string.
        /// </summary>
        public static string GetPatternInString(string theString, string theGroupName, string thePattern)
        {
            Match theMatch = Regex.Match(theString, thePattern);
            Group theGroup = theMatch.Groups[theGroupName];
            string theValue = theGroup.Value;
            return theValue;
        }

        /// <summary>
        /// Packs the visible controls left to right from the first control's location: each is
        /// moved to the running point, then X advances by its width. Controls at X 10 with widths
        /// 50, hidden, 30 end at X 10 and 60. Hidden controls keep their place and take no space,
        /// moved controls all take the first control's Y, and null or empty arrays are left alone.
        /// </summary>
        public static void CompressSpaceHorizontal( ref Control[] theControls)
        {
            if (theControls == null) return;
            if (theControls.GetUpperBound(0) < 0) return;

            Point theLocation = theControls[0].Location;

            int index;
            for (index = 0; index <= theControls.GetUpperBound(0); index++)
            {
                Control theControl = theControls[index];
                string theName = theControl.Name;
                string theText = theControl.Text;
                Point thePoint = theControl.Location;
                Size theSize = theControl.Size;
                bool isVisible = theControl.Visible;

                if (theControl.Visible)
                {
                    theControl.Location = theLocation;
                    theLocation.X += theControl.Width;
                }
            }
        }

        /// <summary>
        /// Shows a modal light-blue box holding the message in a label and blocks until the box is
        /// closed. The label has no font of its own, so it is measured and drawn in the form's bold
        /// title font. The form's client area is then set to the label's measured size.
        /// </summary>
        public static void ShowMessage(string theMessage, string theTitle = "Message")
        {
            
            Font theFontMessage = new Font("Arial", 8.25F, FontStyle.Regular);
            Font theFontTitle = new Font("Arial Rounded", 10F, FontStyle.Bold);
            Form theForm = new Form();
            theForm.Font = theFontTitle;
            theForm.Text = theTitle;

            theForm.BackColor = Color.LightBlue;
            theForm.ControlBox = true;
            theForm.MaximizeBox = false;
            theForm.MinimizeBox = false;
            theForm.ShowIcon = false;
            Label theMessageLabel = new Label();
            theMessageLabel.Text = theMessage;
            theForm.Controls.Add(theMessageLabel);
            Size sizeOfLabel = TextRenderer.MeasureText(theMessageLabel.Text, theMessageLabel.Font);
            theMessageLabel.ClientSize = sizeOfLabel;
            Size sizeOfMessage = TextRenderer.MeasureText(theForm.Text, theFontMessage);
            Size sizeOfTitle = TextRenderer.MeasureText(theForm.Text, theForm.Font);
            // The form is then widened, never narrowed, to at least 70 plus the width of the title
            // text measured in the message font. It is also made at least 50 high.
            Size sizeFormMargin = new Size(70, 50);

            sizeFormMargin.Width += sizeOfMessage.Width;
            theForm.ClientSize = theMessageLabel.Size;

            sizeFormMargin.Height = Math.Max(sizeFormMargin.Height, sizeFormMargin.Height);
            theForm.Width = Math.Max(theForm.Width, sizeFormMargin.Width);
            theForm.Height = Math.Max(theForm.Height, sizeFormMargin.Height);
            theForm.ShowDialog();


        }

    }
}
