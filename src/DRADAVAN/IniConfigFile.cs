/*
 * Keeps an INI-style configuration file as one in-memory string, and reads and edits it with
 * regular expressions that expect CRLF line breaks, splicing text in or out by character index.
 * Most accessors first call RefreshBuffer, which reloads the file when its write time is newer
 * than the last load or save. Every change made through SetParameter or StringInsert marks the
 * buffer dirty and writes the whole text back unless ReadOnly is set. A lookup finds a section
 * header, then the next header that bounds the section, then the key=value line between them.
 * Constructing an instance creates a missing file and seeds it with a ConfigControl section.
 * Static helpers copy, export and import whole sections through Globals.ConfigFile, and a
 * section/key cursor walks every parameter in order.
 */
using System;
using System.Text;
using System.IO;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace DRADAVAN
{
    /// <summary>
    /// An instance is bound to one file path and caches that file's text; static members act on
    /// Globals.ConfigFile or on the paths they are given.
    /// </summary>
    public class IniConfigFile
    {
        private string m_ConfigDirectory = "";  // c:\dir\Config.ini
        private string m_ConfigFilename = "";   // Var.ini  Use same name as Workbook, but with *.ini EXTENSION
        /// <summary>
        /// Cursor state for GetFirstParameter and GetNextParameter: the section names found in the
        /// buffer and the position of the current one. GetCurrentSection, GetCurrentKey and
        /// GetCurrentValue index into these lists directly, so a walk must be started with
        /// GetFirstParameter before they are called.
        /// </summary>
        private ArrayList m_SectionList = null;
        private int m_SectionIndex = 0;
        /// <summary>
        /// Keys of the section at m_SectionIndex and the cursor's position in them;
        /// GetNextParameter replaces this list and resets the index to 0 whenever it moves on to
        /// another section.
        /// </summary>
        private ArrayList m_KeyList = null;
        private int m_KeyIndex = 0;

        /// <summary>
        /// Used by PurgeJunk: a run of whitespace followed lazily by nothing more, so a match only
        /// marks where the first whitespace starts.
        /// </summary>
        private const string C_Pattern_Junk = @"\s+.*?";
        /// <summary>
        /// Rest-of-line filler: any characters except CR and LF, taken lazily so that a match stops
        /// at the first following line break.
        /// </summary>
        private const string C_Pattern_AnyLazy = @"[^\r\n]*?";
        /// <summary>
        /// Like C_Pattern_AnyLazy but also refusing ';'. Used as a key pattern, it keeps comment
        /// lines such as ;a=b from being read as parameters, because no key may start with or
        /// contain a semicolon.
        /// </summary>
        private const string C_Pattern_AnyLazy_NoSemiColon = @"[^;\r\n]*?";
        /// <summary>
        /// Section header, with {0} taking a name or a name pattern. In "\r\n[Options]\r\n" with
        /// {0} = Options, group 1 is "[Options]\r\n", group 2 "[Options]" and group 3 "Options",
        /// and the match itself starts at the CRLF before the bracket. Because that leading CRLF is
        /// required, a header on the very first line of the text does not match.
        /// </summary>
        private const string C_Pattern_Section = @"\r\n((\[({0})\]).*?\r\n)";
        /// <summary>
        /// key=value line, with {0} as the key pattern and {1} as the value pattern. The string is
        /// not verbatim, so it holds real CR and LF characters, which a regex matches literally.
        /// Group 1 is the whole key=value text, group 2 the key, and group 3 the value including
        /// any trailing comment. A CRLF is required both before and after the line, so a final line
        /// without a line break is not matched.
        /// </summary>
        private const string C_Pattern_Parameter = "\r\n(({0})=({1}))\r\n";
        /// <summary>
        /// Trailing comment: whitespace, then ';' and the rest of the line, with group 1 holding
        /// both parts. \s also matches CR and LF, so a full comment line together with the line
        /// break before it also forms a match, and PurgeComments therefore removes such lines as
        /// well.
        /// </summary>
        private const string C_Pattern_Comment_EndOfLine = @"(\s+(;.*?))\r\n";
        /// <summary>
        /// Block of whole-line comments: a CRLF or the start of the text (group 1), followed by
        /// zero or more lines beginning with ';', each ending at a CRLF or at the end of the text.
        /// The repetition may be empty, so at offset 0 this always matches, possibly with length
        /// zero.
        /// </summary>
        private const string C_Pattern_Comment_FullLine = @"(\r\n|^)(;.*?(\r\n|$))*";
        /// <summary>
        /// A CRLF followed by one character that is not ';', captured in group 1. It marks the
        /// start of a line that is not a comment; a blank line also qualifies, because the
        /// character class accepts CR.
        /// </summary>
        private const string C_PatternNonComment = @"\r\n([^;])";
        /// <summary>
        /// A CRLF, then either a whitespace-only line or a line starting with '[', then another
        /// CRLF; group 1 starts at the beginning of that line. StringInsert_Section uses it to find
        /// where the first block of lines under a header ends.
        /// </summary>
        private const string C_Pattern_EmptyLineOrSectionHeader = @"\r\n(\s*?|\[.*?)\r\n";

        /// <summary>
        /// Whole text of the file, null until the first load. Every index produced by the find
        /// methods points into this string, so any splice makes earlier positions stale and they
        /// must be looked up again.
        /// </summary>
        private string m_ConfigFileBuffer = null;
        /// <summary>
        /// Set by every edit; SaveBuffer writes only while it is true. Writing does not reset it;
        /// LoadBuffer does.
        /// </summary>
        private bool m_BufferIsDirty = false;
        /// <summary>
        /// When true, StringInsert and SetParameter save right after each edit. No member of this
        /// class assigns it after initialisation.
        /// </summary>
        private bool m_AlwaysSaveBuffer = true;
        private bool m_ReadOnly = false;
        /// <summary>
        /// Write time of the file as seen at the last LoadBuffer or SaveBuffer; RefreshBuffer
        /// reloads only when the file on disk is newer than this.
        /// </summary>
        private System.DateTime m_ConfigFile_LastWriteTime = DateTime.MinValue;
        
        /// <summary>
        /// Declarations of the kernel32 private-profile functions that read and write INI keys,
        /// sections and section names.
        /// </summary>
        [DllImport("kernel32")]
        private static extern bool WritePrivateProfileString(
            string theSection, string theKey, string theValue, 
            string theConfigFilename);
        
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(
            string theSection, string theKey, string theDefaultValue, 
            StringBuilder theValue, int theValueSize,
            string theConfigFilename);
        
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileSectionNames(
            byte[] theValue, int theValueSize, 
            string theConfigFilename);
        
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileSection(
            string theSection, 
            byte[] theValues, int theValueSize,
            string theConfigFilename);
        
        [DllImport("kernel32")]
        private static extern bool WritePrivateProfileSection(
            string theSection, string theValues, string theConfigFilename);
        
        // ***************************************************************************
        //  INSTANCE (OBJECT-ORIENTED) VARIABLES AND METHODS (BEGIN)                 *
        // ***************************************************************************
        //  Instance (Object-Oriented) Config File & Methods                         *
        // ***************************************************************************

        const int c_ArraySize = 1000;
        /// <summary>
        /// Name of the section that Create fills with the application name and the creation, update
        /// and access times. ClearConfigSection and ExportSections remove it again by passing an
        /// empty key to SetParameter.
        /// </summary>
        public const string C_ConfigControl = "ConfigControl";
        public const string C_Application = "Application";
        public const string C_Created = "Created";             // 04/03/2007 08:12:45
        public const string C_Updated = "Updated";             // 04/03/2007 08:12:45
        public const string C_Accessed = "Accessed";           // 04/03/2007 08:12:45
        private const string c_Editor_Notepad = @"notepad.exe";
        private const string c_Editor_Wordpad = @"wordpad.exe";
        private const string c_Editor_NotePadPlus = @"C:\Apps\NotePad++\notepad++.exe";
        /// <summary>
        /// Editor that Edit uses for an unrecognized name, and for its second attempt when starting
        /// the chosen editor throws.
        /// </summary>
        private const string c_Editor_Default = @"notepad.exe";

        public const string C_DefaultFilename = "Config.ini";
        public const string C_DefaultEditor = "notepad.exe";

        // ============================================
        // Instance Variables - Get and Set Methods
        // ============================================
        public string Buffer
        {
            get { return m_ConfigFileBuffer; }
            // Assigning the buffer does not mark it dirty, so SaveBuffer writes it only after
            // BufferIsDirty is also set, as Backup does.
            set { m_ConfigFileBuffer = value; }
        }
        public bool ReadOnly
        {
            get { return m_ReadOnly; }
            // While true, SaveBuffer skips the disk write; edits still change the in-memory
            // buffer.
            set { m_ReadOnly = value; }
        }
        public bool BufferIsDirty
        {
            get { return m_BufferIsDirty; }
            set { m_BufferIsDirty = value; }
        }
        public string ConfigDirectory
        {
            get { return m_ConfigDirectory; }
            set { m_ConfigDirectory = value; }
        }
        public string ConfigFilename
        {
            get { return m_ConfigFilename; }
            set { m_ConfigFilename = value; }
        }
        public string ConfigFullpath
        {
            get { return m_ConfigDirectory + "\\" + m_ConfigFilename; }

            set
            {
                // Path splits the value back into the two fields that the getter joins.
                m_ConfigFilename = Path.GetFileName(value);
                m_ConfigDirectory = Path.GetDirectoryName(value);
            }
        }
        // ========================================
        // CONSTRUCTOR 
        // ========================================
        /// <summary>
        /// Constructor for IniConfig Class
        /// </summary>
        public IniConfigFile(string theFullpath)
        {
            // Path.GetDirectoryName returns an empty string for a bare name such as Config.ini,
            // which is the case the check below handles.
            m_ConfigFilename = Path.GetFileName(theFullpath);
            m_ConfigDirectory = Path.GetDirectoryName(theFullpath);

            // A bare filename is placed in Globals.ConfigFileDirectory.
            if (String.Empty == m_ConfigDirectory)
                m_ConfigDirectory = Globals.ConfigFileDirectory.TrimEnd('\\');

            // Create does nothing for an existing file, so the buffer then stays null until a
            // method that calls RefreshBuffer runs; GetSection reads the buffer without refreshing
            // it.
            Create();
        }
        // ========================================
        // Object-Oriented ConfigFile File Methods
        // ========================================

        public void RefreshBuffer()
        {
            // Compared with the write time recorded at the last load or save, so an outside edit,
            // for instance one made through Edit, is picked up on the next access, while this
            // class's own saves do not trigger a reload.
            System.DateTime mod = File.GetLastWriteTime(this.ConfigFullpath);

            if (null == m_ConfigFileBuffer || mod > m_ConfigFile_LastWriteTime)
                LoadBuffer();
        }

        public void LoadBuffer()
        {
            // Loads the whole file into the buffer, or an empty string when the file does not
            // exist, and discards any unsaved edits by clearing the dirty flag.
            if (null != ConfigFullpath && String.Empty != ConfigFullpath)
            {
                if (File.Exists(ConfigFullpath))
                    m_ConfigFileBuffer = File.ReadAllText(ConfigFullpath);
                else
                    m_ConfigFileBuffer = "";

                m_BufferIsDirty = false;
                // RefreshBuffer compares against this time; if it stayed at DateTime.MinValue,
                // every access would reload the file.
                m_ConfigFile_LastWriteTime = File.GetLastWriteTime(ConfigFullpath);
            }
        }

        public void SaveBuffer()
        {
            // Writes the buffer back only when there are edits and the instance is not read-only;
            // the file is replaced as a whole.
            if (m_BufferIsDirty) 
                if (!m_ReadOnly)
                {
                    File.WriteAllText(ConfigFullpath, m_ConfigFileBuffer);
                    // Taking the write time after saving keeps RefreshBuffer from reloading the
                    // text that was just written.
                    m_ConfigFile_LastWriteTime = File.GetLastWriteTime(ConfigFullpath);
                }
        }

        /// <summary>
        /// Runs thePattern on theString from theIndex, case-insensitively and with '.' matching
        /// line breaks, and returns one row per group of the first match: column 0 holds the
        /// group's index and column 1 its length. With no match the result is an empty int[0,0],
        /// whose GetUpperBound(0) is -1. Callers therefore test GetUpperBound(0) &gt; 0, which
        /// holds only for a match that has at least one capture group.
        /// </summary>
        public int[,] FindItem(string theString, int theIndex=0, bool theDirectionIsForward=true, 
                               string thePattern=".*?")
        {
            int[,] retvalue = new int[0,0];
            int buffer_len = theString.Length;

            string focus = theString.Substring(theIndex);

            // A start at the end of the string searches nothing and returns the empty result.
            if (theIndex < theString.Length)
            {
                Regex myRegex;

                // A backward search uses RightToLeft, so the engine moves leftward from theIndex
                // and the match found is the nearest one before it.
                if (theDirectionIsForward)
                    myRegex = new Regex(thePattern, 
                              RegexOptions.Singleline | RegexOptions.IgnoreCase);
                else
                    myRegex = new Regex(thePattern, 
                              RegexOptions.Singleline | RegexOptions.IgnoreCase | 
                              RegexOptions.RightToLeft);

                Match myMatch = myRegex.Match(theString, theIndex);

                if (myMatch.Success)
                {
                    // Row 0 is the whole match and the rows after it are the numbered groups in
                    // pattern order. For C_Pattern_Parameter on \r\nColor=red ; c\r\n, rows 1 to 3
                    // give "Color=red ; c", "Color" and "red ; c".
                    int group_count = myMatch.Groups.Count;
                    retvalue = new int[group_count, 2];
                    for (int group_index = 0; group_index < group_count; group_index++)
                    {
                        retvalue[group_index, 0] = myMatch.Groups[group_index].Index;
                        retvalue[group_index, 1] = myMatch.Groups[group_index].Length;
                    }
                }
            }

            return retvalue;
        }

        /// <summary>
        /// Makes the file only when it does not exist yet: an empty file is written, loaded, and
        /// filled with the ConfigControl entries and a comment line. Each SetParameter call and the
        /// SetComment call save at once, so the new file ends up on disk with all of them.
        /// </summary>
        public void Create()
        {
            if (File.Exists(ConfigFullpath))
                return;

            // Writing an empty file first gives LoadBuffer something to read and a write time to
            // record.
            File.WriteAllText(ConfigFullpath, "");

            // Refresh buffer to capture any edits
            RefreshBuffer();

            // On an empty buffer, the first SetParameter appends [ConfigControl] with a blank line
            // and places Application= above that blank line; each following entry goes after the
            // one before it.
            SetConfigSection();
            // An empty key selects StringInsert_Section, and Top with After puts the comment at
            // the first blank line under the header, which here is just after the Accessed entry.
            SetComment(
                C_ConfigControl, "", 
                " Record of Application Creation, Update, or Access to Config File Parameters",
                FilePos.Top, GroupPos.After);
        }

        /// <summary>
        /// Writes the four ConfigControl entries; each call reloads, edits and saves on its own.
        /// </summary>
        private void SetConfigSection()
        {
            SetApplication();
            SetCreateDateTime();
            SetUpdateDateTime();
            SetAccessDateTime();
        }

        /// <summary>
        /// Writes a copy of the freshly reloaded text of Globals.ConfigFile, whichever instance
        /// this is called on. Without a name, the copy goes next to this instance's file as
        /// name_&lt;suffix&gt;.ext, with the suffix from DTG.Create_Filename_DTG_Suffix; a given
        /// name is used as the full path.
        /// </summary>
        public void Backup(string theBackupName = "")
        {
            // Add DTG to Original Filename
            // set file name
            string p = Path.GetDirectoryName(ConfigFullpath);
            string f = Path.GetFileNameWithoutExtension(ConfigFullpath);
            string e = Path.GetExtension(ConfigFullpath);
            string myFullpath = "";

            if (theBackupName.Length == 0)
            {
                myFullpath = p + "\\" + f + "_" + DTG.Create_Filename_DTG_Suffix("T", false)
                    + e;
            }
            else
            {
                myFullpath = theBackupName;
            }

            // Copy Global Variable Buffer to Config Backup File
            Globals.ConfigFile.LoadBuffer();
            // Constructing the backup object creates the file with a ConfigControl section when it
            // is new. That content is then replaced, because the buffer is overwritten and marked
            // dirty before saving.
            IniConfigFile configBackup_obj = new IniConfigFile(myFullpath);
            configBackup_obj.LoadBuffer();
            configBackup_obj.Buffer = Globals.ConfigFile.Buffer;
            configBackup_obj.BufferIsDirty = true;
            configBackup_obj.SaveBuffer();
        }

        /// <summary>
        /// Saves pending edits, asks for a config file, and opens it in an external editor without
        /// waiting. Returns 0 when the editor starts or the file does not exist, and 1 when the
        /// first start throws and the default editor is used instead.
        /// </summary>
        public int Edit(string theEditor = "")
        {
            int results = 0;
            string editor ;
            string exepattern = @"\.exe";

            // With no argument, the editor comes from the Options/Editor parameter of
            // Globals.ConfigFile; when that is missing it is an empty string, which maps to the
            // default below.
            if (theEditor.Length > 0)
                editor = theEditor;
            else
                editor = Globals.ConfigFile.GetParameter("Options", "Editor");

            // Check for EXE
            if (Regex.IsMatch(editor, exepattern, RegexOptions.IgnoreCase))
                ;    // Leave editor unchanged
            else
            {
                // Else check text for known programs w/o EXE extension
                editor = editor.ToUpper();
                // Any name containing .exe is kept as given. Otherwise only NOTEPAD and WORDPAD,
                // in any letter case, are recognized, and everything else becomes the default
                // editor. Listing the default label first does not change matching in C#.
                switch (editor)
                {
                    default:
                        editor = c_Editor_Default;
                        break;
                    case "NOTEPAD":
                        editor = c_Editor_Notepad;
                        break;
                    case "WORDPAD":
                        editor = c_Editor_Wordpad;
                        break;
                }
            }

            // SAVE BUFFER FIRST
            SaveBuffer();
            
            // GET WHICH CONFIG FILE TO EDIT

            OpenFileDialog myFileDialog = new OpenFileDialog();
            myFileDialog.AddExtension = false;
            // The dialog only accepts existing .ini files and starts in the configuration
            // directory.
            myFileDialog.CheckFileExists = true;
            myFileDialog.CheckPathExists = true;
            myFileDialog.Filter = "Config Files|*.ini";
            myFileDialog.InitialDirectory = Globals.ConfigFileDirectory;
            myFileDialog.RestoreDirectory = true;
            myFileDialog.Title = "Select Config File to Edit -- Use CANCEL to Select Default Config File";
            myFileDialog.ValidateNames = true;

            string configFullPath;

            // Cancel, or any other result, edits the main configuration file instead of a chosen
            // one.
            switch(myFileDialog.ShowDialog())
            {
                case DialogResult.OK:
                    configFullPath = myFileDialog.FileName;
                    break;
                case DialogResult.Cancel:
                    configFullPath = Globals.ConfigFile.ConfigFullpath;
                    break;
                default:
                    configFullPath = Globals.ConfigFile.ConfigFullpath;
                    break;
            }
            
            // DISPLAY CONFIG IN EDITOR
            if (File.Exists(configFullPath))
            {
                // Using default editor so we can view the buffer
                configFullPath = "\"" + configFullPath + "\"";

                // The path has been wrapped in double quotes, so a path with spaces arrives as a
                // single argument.
                try
                {
                    System.Diagnostics.Process.Start(editor, configFullPath);
                    results = 0;
                }
                catch
                {
                    // Second attempt after Process.Start throws, for example when the chosen
                    // editor cannot be found; an exception here is not caught.
                    System.Diagnostics.Process.Start(c_Editor_Default, configFullPath);
                    results = 1;
                }
            }

            return results;
        }

        public void ClearConfigSection()
        {
            // An empty key makes SetParameter delete the whole ConfigControl section, from its
            // header up to the next header or the end. When the section is missing, SetParameter
            // first appends it and then removes that same text, leaving the buffer as it was.
            SetParameter(C_ConfigControl, "", "", "", 41);
        }

        public void SetApplication()
        {
            // Stores the text from APP.GetApplicationConfigInfo with its comment aligned to column
            // 41; repeated calls replace the existing line.
            SetParameter(
                C_ConfigControl, C_Application, APP.GetApplicationConfigInfo(), 
                "Application Name", 41);
        }

        public void SetCreateDateTime()
        {
            // DateTime.Now.ToString() uses the current culture's format, so the stored text
            // depends on regional settings.
            SetParameter(
                C_ConfigControl, C_Created, System.DateTime.Now.ToString(), 
                "Create DTG", 41);
        }

        public void SetUpdateDateTime()
        {
            SetParameter(
                C_ConfigControl, C_Updated, System.DateTime.Now.ToString(), 
                "Update DTG", 41);
        }

        public void SetAccessDateTime()
        {
            SetParameter(
                C_ConfigControl, C_Accessed, System.DateTime.Now.ToString(), 
                "Access DTG", 41);
        }

        public void SetComment(
            string theSection, string theParameter, string theString, 
            FilePos theFilePos=FilePos.Top, GroupPos theGroupPos=GroupPos.After)
        {
            // theString becomes the body of one full comment line, so a CRLF embedded in it would
            // start a new line that is not a comment.
            string myString = ";" + theString + "\r\n";
            StringInsert(theSection, theParameter, myString, theFilePos, theGroupPos);
        }

        public void StringInsert(string theSection, string theParameter, string theString,
            FilePos theFilePos, GroupPos theGroupPos)
        {
            // Refreshing first makes the insert positions refer to the current file text.
            RefreshBuffer();

            // The empty names choose the target: no section means a file-level position, a section
            // without a parameter means a position inside that section, and both names mean a
            // parameter-level position.
            if (String.Empty == theSection)
                StringInsert_File(theSection, theParameter, theString,
                    theFilePos, theGroupPos);
            else if (String.Empty == theParameter)
                StringInsert_Section(theSection, theParameter, theString,
                    theFilePos, theGroupPos);
            else
                StringInsert_Parameter(theSection, theParameter, theString,
                    theFilePos, theGroupPos);

            // The buffer is marked dirty whichever branch ran, so the save below rewrites the
            // file.
            this.m_BufferIsDirty = true;

            if (m_AlwaysSaveBuffer)
                SaveBuffer();

        }

        /// <summary>
        /// Inserts theString at a file-level position. Top with Before puts it at offset 0, Top
        /// with After puts it after any block of comment lines that opens the file, and Bottom with
        /// After appends it to the end. Bottom with Before searches backward for the last line that
        /// does not start with ';'.
        /// </summary>
        public void StringInsert_File(string theSection, string theParameter, string theString,
            FilePos theFilePos=FilePos.Top, GroupPos theGroupPos=GroupPos.After)
        {
            string confirmSpot = "";
            int index = 0;
            int insert_index = 0;
            string sectionPattern = String.Format(C_Pattern_Section, theSection);
            string sectionPattern2 = String.Format(C_Pattern_Section, C_Pattern_AnyLazy);

            string parameterPattern = String.Format(C_Pattern_Parameter, 
                theParameter, C_Pattern_AnyLazy);

            string KeyPattern2 = String.Format(C_Pattern_Parameter, 
                C_Pattern_AnyLazy_NoSemiColon, C_Pattern_AnyLazy);
                          
            Match matchSection = null;
            Match matchEmptyLine = null;
            Match matchComment = null;
            
            // Stacks Comments at End of File
                Regex r1 = new Regex(C_Pattern_Comment_FullLine, 
                    RegexOptions.Singleline | RegexOptions.IgnoreCase);

            // Stacks Comments immediately before Non-Comment
                Regex r2 = new Regex(C_PatternNonComment, 
                    RegexOptions.Singleline | RegexOptions.RightToLeft | RegexOptions.IgnoreCase);

            // Applies For Both Comments At Top
                Regex r3 = new Regex(C_Pattern_Comment_FullLine,
                    RegexOptions.IgnoreCase | RegexOptions.Singleline);

            // TOP: INSERT BEFORE
            // STRATEGY: INSERT NEW PARAMETER AT TOP
            if (theFilePos == FilePos.Top)
            {
                // BEFORE THE FILE: INSERT NEW COMMENT AT TOP
                if (theGroupPos == GroupPos.Before)
                {
                    insert_index = 0;
                    confirmSpot = (m_ConfigFileBuffer.Length >= (insert_index+70)
                               ? m_ConfigFileBuffer.Substring(insert_index, 70)
                               : m_ConfigFileBuffer.Substring(insert_index));
                    m_ConfigFileBuffer 
                        = REX.StringInsert(m_ConfigFileBuffer, theString, insert_index);
                }
                // TOP: INSERT AFTER COMMENT
                else
                {
                    index = 0;
                    // C_Pattern_Comment_FullLine always matches at offset 0, so the insert lands
                    // at the end of the leading comments. For ";a\r\n;b\r\n[X]" the match covers
                    // both comment lines and the new text goes just before [X]; with no leading
                    // comments it is inserted at 0.
                    matchComment = r1.Match(m_ConfigFileBuffer, index);

                    if (matchComment.Success)
                    {
                        insert_index = matchComment.Index + matchComment.Length;
                        confirmSpot 
                            = (m_ConfigFileBuffer.Length >= (insert_index+70)
                               ? m_ConfigFileBuffer.Substring(insert_index, 70)
                               : m_ConfigFileBuffer.Substring(insert_index));
                        m_ConfigFileBuffer 
                            = REX.StringInsert(m_ConfigFileBuffer, theString, insert_index);
                    }
                }
                
            }
            // BOTTOM: NO GROUP
            // STRATEGY: INSERT NEW PARAMETER AT BOTTOM
            else
            {
                // INSERT BEFORE 
                if (theGroupPos == GroupPos.Before)
                {
                    index = m_ConfigFileBuffer.Length;
                    matchComment = r2.Match(m_ConfigFileBuffer, index);

                    if (matchComment.Success)
                        index = matchComment.Index;
                    else
                        index = 0;

                    confirmSpot 
                        = (m_ConfigFileBuffer.Length >= (index+70)
                          ? m_ConfigFileBuffer.Substring(index, 70)
                          : m_ConfigFileBuffer.Substring(index));

                    matchSection = r3.Match(m_ConfigFileBuffer, index);

                    if (matchSection.Success)
                    {
                        if (matchSection.Groups.Count > 1)
                        {
                            insert_index = matchSection.Groups[1].Index;
                            confirmSpot 
                                = (m_ConfigFileBuffer.Length >= (insert_index+70)
                                   ? m_ConfigFileBuffer.Substring(insert_index, 70)
                                   : m_ConfigFileBuffer.Substring(insert_index));

                            m_ConfigFileBuffer 
                                = REX.StringInsert(m_ConfigFileBuffer, theString, 
                                    insert_index);
                        }
                    }
                }
                else    
                    // INSERT AFTER
                {
                    // ADD TO END OF FILE
                    insert_index = m_ConfigFileBuffer.Length;
                    confirmSpot 
                        = (m_ConfigFileBuffer.Length >= (insert_index+70)
                           ? m_ConfigFileBuffer.Substring(insert_index, 70)
                           : m_ConfigFileBuffer.Substring(insert_index));
                    // The text is added right after the last character, so it starts a new line
                    // only when the buffer already ends with a CRLF.
                    m_ConfigFileBuffer 
                        = REX.StringInsert(m_ConfigFileBuffer, theString, insert_index);

                }
            }
        }

        /// <summary>
        /// Inserts theString relative to the named section. Top with Before puts it right after the
        /// header line; Top with After puts it at the first blank or header line below the header;
        /// Bottom with After puts it just before the next section header or at the end of the
        /// buffer. When no header preceded by a CRLF is found, the buffer is left as it is.
        /// </summary>
        public void StringInsert_Section(string theSection, string theParameter, string theString,
                                  FilePos theFilePos=FilePos.Top, GroupPos theGroupPos=GroupPos.After)
        {
            string confirmSpot = "";
            int index = 0;
            int section_index = 0;
            int section_len = 0;
            int insert_index = 0;

            // Stacks Parameter(s) at End of File
                Regex r1 = new Regex(C_PatternNonComment, 
                    RegexOptions.Singleline | RegexOptions.RightToLeft | RegexOptions.IgnoreCase);

            // Stacks Comments immediately before Non-Comment
                Regex r2 = new Regex(C_PatternNonComment, 
                    RegexOptions.Singleline | RegexOptions.IgnoreCase);

            // Stacks Comments under Section Header
                Regex r3 = new Regex(C_Pattern_Comment_FullLine, 
                    RegexOptions.Singleline | RegexOptions.IgnoreCase);

            string sectionPattern = C_PatternNonComment;
            string sectionPattern2 = C_Pattern_EmptyLineOrSectionHeader;
            // The name goes through REX.InsertEscapeSequence with the characters $^{[(|)*+?\
            // before it is placed in C_Pattern_Section.
            string sectionPattern3 = String.Format(C_Pattern_Section, 
                REX.InsertEscapeSequence(theSection, "$^{[(|)*+?\\"));
            Regex myRegex = new Regex(sectionPattern3, 
                                RegexOptions.Singleline | RegexOptions.IgnoreCase);
            Match myMatch = myRegex.Match(m_ConfigFileBuffer, index);
            
            if (!myMatch.Success)
                return;

            // section_index is the '[' of the header and section_len covers the header line with
            // its CRLF, so section_index + section_len is the start of the section's first line.
            section_index = myMatch.Groups[1].Index;
            section_len = myMatch.Groups[1].Length;
            index = myMatch.Groups[1].Index + 1;
            
            if (theFilePos == FilePos.Top)
            {
                // INSERT BEFORE SECTION FIRST PARAMETER
                if (theGroupPos == GroupPos.Before)
                {
                    // For "\r\n[A]\r\nx=1\r\n" the header '[' is at 2 and the header line is 5
                    // characters long, so the text goes in at 7, ahead of x=1.
                    insert_index = section_index + section_len;
                    confirmSpot = m_ConfigFileBuffer.Substring(insert_index);
                    m_ConfigFileBuffer 
                        = REX.StringInsert(m_ConfigFileBuffer, theString, insert_index);
                }
                else
                // INSERT AFTER SECTION FIRST COMMENT
                {
                    index = section_index;
                    confirmSpot = m_ConfigFileBuffer.Substring(index);

                    Regex r_section2 = new Regex(sectionPattern2, 
                        RegexOptions.Singleline | RegexOptions.IgnoreCase);
                    // Searching from the header's '[' finds the first CRLF that is followed by a
                    // blank line or a header line, and inserts at the start of that line. For [A]
                    // followed by x=1, y=2 and a blank line, the new text lands between y=2 and
                    // the blank line; when neither kind of line follows, nothing is inserted.
                    Match matchSection2 = r_section2.Match(m_ConfigFileBuffer, index);
                    if (matchSection2.Success)
                    {
                        if (matchSection2.Groups.Count > 1)
                        {
                            insert_index = matchSection2.Groups[1].Index;
                            confirmSpot = m_ConfigFileBuffer.Substring(insert_index);
                            m_ConfigFileBuffer 
                                = REX.StringInsert(m_ConfigFileBuffer, theString, insert_index);
                        }
                    }
                }
            }
            else
            {
                // INSERT BEFORE COMMENT AT BOTTOM
                if (theGroupPos == GroupPos.Before)
                {
                    index = insert_index;

                    Match matchSection3 = r1.Match(m_ConfigFileBuffer, index);
                    
                    if (matchSection3.Success)
                        index = matchSection3.Index;
                    else
                        index = 0;

                    confirmSpot 
                        = (m_ConfigFileBuffer.Length >= (index+70)
                          ? m_ConfigFileBuffer.Substring(index, 70)
                          : m_ConfigFileBuffer.Substring(index));

                    Match matchSection4 = r3.Match(m_ConfigFileBuffer, index);

                    if (matchSection4.Success)
                    {
                        if (matchSection4.Groups.Count > 1)
                        {
                            insert_index = matchSection4.Groups[1].Index;
                            confirmSpot 
                                = (m_ConfigFileBuffer.Length >= (insert_index+70)
                                   ? m_ConfigFileBuffer.Substring(insert_index, 70)
                                   : m_ConfigFileBuffer.Substring(insert_index));

                            m_ConfigFileBuffer 
                                = REX.StringInsert(m_ConfigFileBuffer, theString, insert_index);
                        }
                    }
                }
                else    // INSERT AFTER KEY
                {
                    // FindNextSection returns the '[' of the next header, not the CRLF before it,
                    // so the text goes right before that bracket; with no later header it is
                    // appended at the end.
                    int[] nextSection = FindNextSection(section_index + section_len);
                    insert_index = (nextSection[0] < 0 ? m_ConfigFileBuffer.Length : nextSection[0]);
                    confirmSpot 
                        = (m_ConfigFileBuffer.Length >= (insert_index+70)
                           ? m_ConfigFileBuffer.Substring(insert_index, 70)
                           : m_ConfigFileBuffer.Substring(insert_index));
                    m_ConfigFileBuffer 
                        = REX.StringInsert(m_ConfigFileBuffer, theString, insert_index);
                }
            }

        }

        public void StringInsert_Parameter(string theSection, string theParameter, string theString,
                                  FilePos theFilePos=FilePos.Top, GroupPos theGroupPos=GroupPos.After)
        {
            string confirmSpot = "";
            int index = 0;
            int parameter_index = 0;
            
            string sectionPattern = String.Format(C_Pattern_Section, theSection);
            string sectionPattern2 = String.Format(C_Pattern_Section, C_Pattern_AnyLazy);

            string parameterPattern = String.Format(C_Pattern_Parameter, 
                theParameter, C_Pattern_AnyLazy);

            string parameterPattern2 = String.Format(C_Pattern_Parameter, 
                C_Pattern_AnyLazy_NoSemiColon, C_Pattern_AnyLazy);
                          
            Match matchSection = null;
            Match matchEmptyLine = null;
            Match matchComment = null;
            
            // Stacks Comments at End of File
                Regex r1 = new Regex(C_Pattern_Comment_FullLine, 
                    RegexOptions.Singleline | RegexOptions.IgnoreCase);

            // Any Match
                Regex r2 = new Regex(parameterPattern, 
                    RegexOptions.Singleline | RegexOptions.IgnoreCase);

        }

        public void Delete()
        {
            // Removes only the file on disk; the in-memory buffer and flags are left as they are.
            if (this.ConfigFullpath.Length > 0)
                if (File.Exists(ConfigFullpath))
                {
                    File.Delete(ConfigFullpath);
                }

        }

        /// <summary>
        /// Adds, replaces or removes one key=value line in a section and saves. A missing section
        /// header is appended; an existing key is replaced in place; an empty theValue deletes the
        /// key's line; an empty theKey deletes the whole section. A new line goes after the last
        /// non-blank line of the section, and a non-empty theComment follows padding that starts it
        /// at column theColumn.
        /// </summary>
        public void SetParameter(string theSectionName, string theKey, string theValue,
            string theComment="", int theColumn=41)
        {
            // Refresh buffer to capture any edits
            RefreshBuffer();

            string results = "";
            int[,] retvalue = null;
            
            // The loop body runs once; each break jumps to the shared mark-dirty-and-save code
            // after the loop.
            while (true)
            {
                //  INSERT SECTION
                if (String.Empty == theSectionName)
                {
                    m_ConfigFileBuffer = CreateDivider();
                    break;
                }

                // CREATE NEW PARAMETER
                string myString = string.Format("{0}={1}", theKey, theValue);

                // IF NEW PARAMETER HAS COMMENT, THEN INSERT COMMENT
                if (String.Empty != theComment)
                {
                    // CommentSpacing computes tabs and spaces from the lengths of theKey and
                    // theValue; for the key Editor with an 11-character value and column 41, the
                    // comment starts after three tabs.
                    string commentSpacing 
                        = this.CommentSpacing(theKey, theValue, theColumn);
                    myString = myString + commentSpacing + "; " + theComment;
                }
                            
                // FIND SECTION AND SECTION END POSITION
                string un_escaped = REX.InsertEscapeSequence(
                    theSectionName, "$^{[(|)*+?\\");
                // FindSection also accepts a header on the very first line, unlike
                // C_Pattern_Section. It returns the position of the '[' and the header line's
                // length including its CRLF, or -1 for both.
                int[] sectionIndex = this.FindSection(0, un_escaped);
                int sectionIndex0 = sectionIndex[0];
                int sectionIndexLen = sectionIndex[1];

                if (sectionIndex0 < 0)
                {
                    // A missing section is appended as its header plus a blank line. For [Options]
                    // added to an empty buffer, the start is 0 and the length of 13 covers the
                    // header and both CRLFs.
                    sectionIndex0 = m_ConfigFileBuffer.Length;
                    m_ConfigFileBuffer += String.Format("[{0}]\r\n\r\n", un_escaped);
                    sectionIndexLen = m_ConfigFileBuffer.Length - sectionIndex0;
                }

                // Searching from the end of the header line keeps the header itself from being
                // found as the next section; nextSectionIndex0 becomes the position of the next
                // '[' or the buffer length.
                int[] nextSectionIndex = this.FindNextSection(sectionIndex0+sectionIndexLen);
                int nextSectionIndex0 = nextSectionIndex[0];
                int nextSectionIndexLen = nextSectionIndex[1];

                if (nextSectionIndex0 < 0)
                    nextSectionIndex0 = m_ConfigFileBuffer.Length;

                // REMOVE SECTION
                if (String.Empty == theKey)
                {
                    string confirmSpot = m_ConfigFileBuffer.Substring(sectionIndex0);
                    confirmSpot = m_ConfigFileBuffer.Substring(nextSectionIndex0);
                    // Removal spans from this header's '[' to the next header's '[', so the
                    // section's trailing blank lines go with it: "[A]\r\nx=1\r\n\r\n[B]\r\n"
                    // becomes "[B]\r\n".
                    m_ConfigFileBuffer 
                        = REX.StringRemove(m_ConfigFileBuffer, 
                                           sectionIndex0, nextSectionIndex0-sectionIndex0);
                    break;
                }
                

                // TEST FOR EXISTING PARAMETER IN SECTION
                string un_escaped2 = REX.InsertEscapeSequence(
                    theKey, "$^{[(|)*+?\\");
                // The key goes through REX.InsertEscapeSequence before being placed in
                // C_Pattern_Parameter. The search starts at the section header, so the header's
                // trailing CRLF can serve as the line break before the first key. Matching ignores
                // case, so Editor also finds EDITOR, and the replacement then uses the new
                // spelling.
                string myPattern = String.Format(C_Pattern_Parameter, 
                                                 un_escaped2, C_Pattern_AnyLazy);
                retvalue = this.FindItem(
                    m_ConfigFileBuffer, sectionIndex0, true, myPattern);

                results = DisplayFindings(retvalue, m_ConfigFileBuffer);

                // Only the first match after the header is considered. A key found at or beyond
                // nextSectionIndex0 belongs to a later section, and the code falls through to
                // insert a new line in this one.
                if (retvalue.GetUpperBound(0) > 0)
                {
                    // FIND PARAMETER IS BELOW SECTIONHEADER
                    int keyIndex = retvalue[1,0];
                    if (keyIndex < nextSectionIndex0)
                    {
                        // REPLACE EXISTING PARAMETER
                        int replace_index = retvalue[1,0];
                        // Group 1 covers key=value and any trailing comment but neither CRLF, so a
                        // replacement keeps the line structure; for removal, two more characters
                        // take the line's own CRLF with it.
                        int replace_len = retvalue[1,1];
                        if (String.Empty != theValue)
                            m_ConfigFileBuffer 
                                = REX.StringReplace(
                                        m_ConfigFileBuffer, myString,
                                        replace_index, replace_len);
                        else
                            m_ConfigFileBuffer 
                                = REX.StringRemove(
                                        m_ConfigFileBuffer, 
                                        replace_index, replace_len+"\r\n".Length);

                        break;
                    }
                }

                // ELSE INSERT INTO SECTION
                    // INSERT AT END OF SECTION
                    // FIND END OF SECTION BOTTOM
                        int insert_index = this.FindNextLine(nextSectionIndex0);
                        // FindNextLine steps back from the section end over CR and LF to the last
                        // text character and returns the start of the line after it. The new line
                        // therefore lands after the last non-blank line and ahead of the blank
                        // lines that separate sections. It returns -1 when that last line has no
                        // CRLF, as in "[A]\r\nx=1"; a CRLF is then added and the line appended,
                        // giving "[A]\r\nx=1\r\nkey=value\r\n".
                        if (insert_index < 0)
                        {
                            m_ConfigFileBuffer += "\r\n";
                            insert_index = m_ConfigFileBuffer.Length;
                        }
                        m_ConfigFileBuffer 
                            = REX.StringInsert(
                                    m_ConfigFileBuffer, myString+"\r\n", insert_index);
                    break;
            }
            
            this.m_BufferIsDirty = true;

            if (m_AlwaysSaveBuffer)
                SaveBuffer();

        }

        /// <summary>
        /// Returns the tabs and spaces to put between key=value and its comment so that the ';'
        /// starts at 1-based column theColumn, with tab stops every theSpacesPerTab characters.
        /// When key=value already reaches that column, a single space is returned.
        /// </summary>
        private string CommentSpacing(string theKey, string theValue, int theColumn, 
            int theSpacesPerTab=8)
        {
            string myReturn = "";
            // Column just after key=value: the key, the '=' and the value take Key.Length +
            // Value.Length + 1 characters, so the next 1-based column is one more than that.
            int value_index = theKey.Length + theValue.Length + 2;

            if (theColumn <= value_index)
            {
                myReturn = " ";
            }
            else
            {
                myReturn = "";
   
                // TABS
                int tabCount = (theColumn-1)/theSpacesPerTab;
                // The tabs needed are the tab stops up to the target minus those already passed.
                // For key Editor with an 11-character value, value_index is 19; for column 41 that
                // gives 40/8 = 5 minus 18/8 = 2, so 3 tabs carry the text to column 41, and
                // (41-1)%8 leaves 0 spaces.
                int value_tabIndex = (value_index-1)/theSpacesPerTab;
                tabCount = tabCount - value_tabIndex;

                // REM SPACES
                int remCount;
                // When no tab is needed, as for column 43 with value_index 41 (both within the
                // same 8-column stop), plain spaces fill the gap: 43 - 41 = 2.
                if (tabCount > 0)
                    remCount = (theColumn-1)%theSpacesPerTab;
                else
                    remCount = theColumn - value_index;

                // ADD TABS TO STRING
                for (int i=0;i<tabCount;i++)
                    myReturn += "\t";

                // ADD SPACES TO STRING
                for (int i=0;i<remCount;i++)
                    myReturn += " ";
            }

            return myReturn;
        }

        private void CleanSectionComments(string theSection, string theConfigFilename)
        {
            string results = "";
            string focus = File.ReadAllText(theConfigFilename);
            int index = 0;
      
            // FIND SECTION AND SECTION END POSITION
            string sectionPattern = String.Format(C_Pattern_Section, theSection);
            Regex myRegex = new Regex(sectionPattern, 
                                RegexOptions.Singleline | RegexOptions.IgnoreCase);
            Match myMatch = myRegex.Match(focus, index);
            
            if (!myMatch.Success)
                return;

            // GET SECTION
            results = focus.Substring(myMatch.Index);
            // SET INDEX TO END OF SECTION HEADER
            index = myMatch.Groups[1].Index + myMatch.Groups[1].Length;
            // REMOVE TOP OF BUFFER
            int sectionStart = index;
            results = focus.Substring(sectionStart);


            // GET SECTION END
            string nextSectionPattern = String.Format(C_Pattern_Section, C_Pattern_AnyLazy);
            Regex r = new Regex(nextSectionPattern, 
                                RegexOptions.Singleline | RegexOptions.IgnoreCase);
            Match m = r.Match(focus, index);
            if (m.Success)
                index = m.Groups[1].Index;
            else
                index = focus.Length;
            // REMOVE BOTTOM OF FOCUS
            results = focus.Substring(index);
            int sectionEnd = index;
            index = sectionStart;
            results = focus.Substring(index);

            // MOVE COMMENTS
            //      REM COMMENTS      ; comment
            string commentPattern = C_Pattern_Comment_FullLine;
            Regex R = new Regex(commentPattern, 
                                RegexOptions.IgnoreCase);
            while (index < focus.Length)
            {
                Match M = R.Match(focus, index);
                if (!M.Success)
                    return;
                results = focus.Substring(M.Index, M.Length);
                int resultsStart = M.Groups[1].Index;
                int resultsLen = M.Groups[1].Length;

                // REMOVE CLUSTER COMMENTS
                focus 
                    = REX.StringRemove(focus, resultsStart, resultsLen);
                results = focus;
                index = M.Groups[1].Index;
            }
        }

        /// <summary>
        /// Returns the value of theKey in theSection with any ';' comment and surrounding blanks
        /// removed, or an empty string when the section or the key is missing. The key is looked up
        /// only between the section header and the next header.
        /// </summary>
        public string GetParameter(string theSection, string theKey)
        {
            // Refresh buffer to capture any edits
            RefreshBuffer();

            string un_escaped = REX.InsertEscapeSequence(theSection, "$^{[(|)*+?\\");
            string un_escaped2 = REX.InsertEscapeSequence(theKey, "$^{[(|)*+?\\");
            string results = "";
            string multiline_list = "";
            int[,] retvalue = null;

            // The loop body runs once; the breaks are early exits to the return.
            while (true)
            {
                int [] sectionIndex = this.FindSection(0, un_escaped);
                int sectionIndex0 = sectionIndex[0];
                int sectionIndexLen = sectionIndex[1];
          
                if (sectionIndex0 < 0)
                {
                    break;
                }

                int[] nextSectionIndex = this.FindNextSection(sectionIndex0+sectionIndexLen);
                int nextSectionIndex0 = nextSectionIndex[0];
                int nextSectionIndexLen = nextSectionIndex[1];

                if (nextSectionIndex0 < 0)
                    nextSectionIndex0 = m_ConfigFileBuffer.Length;

                // GET PARAMETER
                string pattern = String.Format(C_Pattern_Parameter, 
                                               un_escaped2, C_Pattern_AnyLazy);
                // The search runs from the header to the end of the buffer; the keyIndex check
                // below discards a match that lies in a later section.
                retvalue = this.FindItem(
                    m_ConfigFileBuffer, sectionIndex0, true, pattern);

                // RESULTS FOR DIAGNOSTICS ONLY
                multiline_list = DisplayFindings(retvalue, m_ConfigFileBuffer);

                if (retvalue.GetUpperBound(0) > 0)
                {
                    // FIND PARAMETER IS BELOW SECTIONHEADER
                    int keyIndex = retvalue[1,0];
                    if (keyIndex < nextSectionIndex0)
                    {
                        // Group 3 is the rest of the line after '=', so for Color=red ; alt it is
                        // "red ; alt", which StripComments reduces to "red". A value that itself
                        // contains ';' is cut at that point.
                        string myString 
                            = m_ConfigFileBuffer.Substring(
                                retvalue[3,0],      // VALUE
                                retvalue[3,1]);     // VALUE LENGTH
                        // Strip Comments (if any) off of value
                        results = StripComments(myString);
                        break;
                    }
                }

                break;
            }

            return results;
        }

        /// <summary>
        /// Renders each row of a FindItem result as a Group[n]=text line; an empty result gives an
        /// empty string, because its upper bound is -1. Callers keep this text only in local
        /// variables.
        /// </summary>
        private string DisplayFindings(
            int[,] theIndexesAndLengths, string theString)
        {
            string results = "";
            for (int ix=theIndexesAndLengths.GetLowerBound(0);
                 ix<=theIndexesAndLengths.GetUpperBound(0);
                 ix++)
                 results += String.Format(
                          "Group[{0}]={1}\r\n", 
                           ix, theString.Substring(
                                 theIndexesAndLengths[ix,0], 
                                 theIndexesAndLengths[ix,1]));
            return results;
        }

        /// <summary>
        /// Counts the section headers that C_Pattern_Section matches, which excludes a header on
        /// the very first line: "[Top]\r\n[A]\r\nx=1\r\n[B]\r\n" counts 2.
        /// </summary>
        public int GetSectionCount()
        {
            int theSectionCount = 0;

            // Refresh buffer to capture any edits
            RefreshBuffer();

            string results = "";
            int[,] retvalue = null;
            int index = 0;

            while (true)
            {
                string pattern = String.Format(C_Pattern_Section, C_Pattern_AnyLazy);
                retvalue = this.FindItem(
                    m_ConfigFileBuffer, index, true, pattern);
                results = DisplayFindings(retvalue, m_ConfigFileBuffer);
                if (retvalue.GetUpperBound(0) > 0)
                {
                    results 
                        = DisplayFindings(retvalue, m_ConfigFileBuffer);
                    // Each match starts at the CRLF before a header, so moving one character past
                    // its start prevents the same header from matching again.
                    index = retvalue[0,0] + 1;
                    ++theSectionCount;
                }
                else
                    break;
            }

            return theSectionCount;
        }

        /// <summary>
        /// Lists section names in file order. A non-empty theBuffer replaces this instance's buffer
        /// as a side effect, without marking it dirty, and later reads work on that text until a
        /// refresh finds the file newer; otherwise the buffer is refreshed first.
        /// </summary>
        public ArrayList GetSectionNames(
            string thePattern = "^.+$", string theBuffer = "")
        {
            // If theBuffer is not supplied, then refresh local buffer to 
            // capture any edits.
            if (theBuffer == String.Empty)
                RefreshBuffer();
            else
                m_ConfigFileBuffer = theBuffer;
            
            int count = this.GetSectionCount();
            ArrayList myReturnList = new ArrayList();
            string results = "";
            int[,] retvalue = null;
            int index = 0;

            while (true)
            {
                string pattern2 = String.Format(C_Pattern_Section, C_Pattern_AnyLazy);
                retvalue = this.FindItem(
                    m_ConfigFileBuffer, index, true, pattern2);
                if (retvalue.GetUpperBound(0) <= 0)
                    break;

                results = DisplayFindings(retvalue, m_ConfigFileBuffer);
                // Group 3 is the bare name between the brackets; for "\r\n[A]\r\nx=1\r\n[B]\r\n"
                // the list is A, B.
                string myString = 
                    m_ConfigFileBuffer.Substring(retvalue[3,0], retvalue[3,1]);
                myReturnList.Add(myString);
                // Continuing from the start of the name skips the CRLF that began this match, so
                // the next search reaches the following header.
                index = retvalue[3,0];
            }

            return myReturnList;
        }

        /// <summary>
        /// Writes the named sections of Globals.ConfigFile, each with its header and comments, into
        /// theFullpath, replacing that file; the returned pair is always two empty strings.
        /// </summary>
        public static string[] Export_Sections(string theFullpath, 
            ref ArrayList mySectionNameList)
        {
            string[] results = {"", ""};
            ArrayList mySectionSuspenseList 
                = Get_Config_Sections(Globals.ConfigFile, ref mySectionNameList);
            Append_Sections(theFullpath, mySectionSuspenseList);
            return results;
        }

        public static string[] Import_Sections(string theImportFilename, 
            ref ArrayList theImportSectionNameList)
        {
            // INPUT: FULLPATHNAME OF CONFIGFILE WITH NEW SECTION
            // PROCESS: APPEND SECTIONS FROM INPUT CONFIGFILEPATH
            // OUTPUT: EXISTING CONFIGFILEPATH IS REBUILT WITH NEW SECTIONS
            string[] results = {"", ""};

            // Create Storage for Import Sections
            IniConfigFile myImportConfigFile_obj = new IniConfigFile(theImportFilename);
            // Constructing the import object creates the file with a ConfigControl section if it
            // does not exist, so a missing file yields empty section texts rather than an error.
            // GetSection needs a CRLF before a header, so a section whose header is on the import
            // file's first line also comes back empty.
            myImportConfigFile_obj.RefreshBuffer();
            ArrayList myImportSectionSuspenseList 
                = Get_Config_Sections(myImportConfigFile_obj, 
                                      ref theImportSectionNameList);

            // Create Storage for Local Config Sections
            // A leading CRLF lets a header on the first line match C_Pattern_Section.
            Globals.ConfigFile.RefreshBuffer();
            ArrayList myExistingSectionNameList 
                = Globals.ConfigFile.GetSectionNames("^.+$", "\r\n" + Globals.ConfigFile.Buffer);

            // GetSectionNames left the CRLF-prefixed text in the global instance's buffer, so the
            // section texts collected here come from that prefixed copy.
            ArrayList myExistingSectionSuspenseList 
                = Get_Config_Sections(Globals.ConfigFile, 
                                      ref myExistingSectionNameList);

            // Replace Existing Sections with New Imported Sections
            for (int i=0;i<theImportSectionNameList.Count;i++)
            {
                string mySectionName 
                    = (string)theImportSectionNameList[i];
                // ArrayList.IndexOf compares strings exactly, so a name that differs only in
                // letter case is treated as a new section. The import lists line up index for
                // index, because Get_Config_Sections fills its result in the order of the names it
                // is given.
                int myExistingSectionSuspenseListIndex 
                    = myExistingSectionNameList.IndexOf(mySectionName);
                
                // A matching section is replaced in its existing position; an unmatched one is
                // added after all existing sections.
                if (myExistingSectionSuspenseListIndex >= 0)
                    // Replace Contents of Section w/ new section
                    myExistingSectionSuspenseList[myExistingSectionSuspenseListIndex] 
                        = myImportSectionSuspenseList[i];
                else
                {
                    myExistingSectionNameList.Add(mySectionName);
                    myExistingSectionSuspenseList.Add(myImportSectionSuspenseList[i]);
                }
            }

            // Export the Local Config Sections (now including new sections) to a new Config File
            const string TEMP_CONFIG = @"ConfigFileCopy.ini";
            string myDestFileName = TEMP_CONFIG;
            // The merged text is first written to ConfigFileCopy.ini in the configuration
            // directory, and the main file is then replaced by a copy of that finished file.
            string mySrcFileName = Globals.ConfigFileDirectory + "\\" + myDestFileName;
            if (File.Exists(mySrcFileName))
                File.Delete(mySrcFileName);

            Append_Sections(mySrcFileName, myExistingSectionSuspenseList);
            // The global instance's buffer is not reloaded here; it picks up the copied file at
            // the next RefreshBuffer that sees a newer write time.
            File.Copy(mySrcFileName, Globals.ConfigFile.ConfigFullpath, true);

            return results;
        }

        /// <summary>
        /// Rebuilds theFullpath from scratch: a leading CRLF, then each section text followed by a
        /// CRLF. GetSection with the header included ends a section just before the CRLF that
        /// precedes the next header, so the added CRLF restores that separation, and the leading
        /// CRLF lets the first header match C_Pattern_Section.
        /// </summary>
        public static void Append_Sections(string theFullpath, 
            ArrayList theSections)
        {
            if (File.Exists(theFullpath))
                File.Delete(theFullpath);

            File.AppendAllText(theFullpath, "\r\n");
            foreach (string mySectionString in theSections)
            {
                File.AppendAllText(theFullpath, mySectionString);
                File.AppendAllText(theFullpath, "\r\n");
            }
        }

        /// <summary>
        /// Returns, for each name in theSectionNames and in the same order, the section text with
        /// its header and comments as GetSection finds it in the current buffer of theConfigFile,
        /// or an empty string when the section is absent. The buffer is not refreshed here.
        /// </summary>
        public static ArrayList Get_Config_Sections(IniConfigFile theConfigFile, 
            ref ArrayList theSectionNames)
        {
            ArrayList myReturn = new ArrayList();

            foreach (string s in theSectionNames)
                myReturn.Add(theConfigFile.GetSection(s, true, true));

            return myReturn;
        }

        /// <summary>
        /// Counts the key=value lines between the named section's header and the next header,
        /// skipping comment lines and lines without '='. The header must be preceded by a CRLF to
        /// be found; otherwise the count is 0.
        /// </summary>
        public int GetKeyCount(string theSectionName, string thePattern = "^.+$")
        {
            int count = 0;
            int[,] retvalue = null;
            bool exit_flag = false;

            // The outer loop runs once: the inner loop always sets exit_flag when it stops, and a
            // missing section breaks out directly.
            while (true)
            {
                if (exit_flag)
                    break;

                // Refresh buffer to capture any edits
                RefreshBuffer();

                int index = 0;
                string section = REX.InsertEscapeSequence(
                    theSectionName, "$^{[(|)*+?\\");
                string myPattern = String.Format(C_Pattern_Section, section);

                retvalue = this.FindItem(
                    m_ConfigFileBuffer, index, true, myPattern);
                string results = DisplayFindings(retvalue, m_ConfigFileBuffer);
                if (retvalue.GetUpperBound(0) <= 0)
                    break;

                // The header match starts at the CRLF before '['. One character past that is still
                // before the header line's closing CRLF, which the first key search needs.
                index = retvalue[0,0] + 1;
                int myKeyIndex = index;

                // Find next section
                // THIS IS SO WE DON'T SEARCH PAST THIS SECTION
                // NEXT SECTION IS END OF FOCUS
                int nextSectionIndex = 0;
                string nextSectionPattern = String.Format(C_Pattern_Section, C_Pattern_AnyLazy);
                retvalue = this.FindItem(
                    m_ConfigFileBuffer, index, true, nextSectionPattern);
                results = DisplayFindings(retvalue, m_ConfigFileBuffer);
                // nextSectionIndex is the CRLF before the next header, or the buffer length when
                // this is the last section.
                if (retvalue.GetUpperBound(0) > 0)
                    nextSectionIndex = retvalue[0,0];
                else
                    nextSectionIndex = m_ConfigFileBuffer.Length;

                index = myKeyIndex;     // RESET: UPDATE IN NEXT LINE

                while (true)
                {
                    // The key part refuses ';', so a commented-out line such as ;a=b is not
                    // counted.
                    myPattern = String.Format(C_Pattern_Parameter, 
                        C_Pattern_AnyLazy_NoSemiColon, C_Pattern_AnyLazy);
                    retvalue = this.FindItem(
                        m_ConfigFileBuffer, index, true, myPattern);
                    results = DisplayFindings(retvalue, m_ConfigFileBuffer);
                    if (retvalue.GetUpperBound(0) > 0)
                    {
                        int keyIndex = retvalue[1,0];
                        if (keyIndex < nextSectionIndex)
                        {
                            string myKey 
                                = m_ConfigFileBuffer.Substring(
                                    retvalue[2,0],      // KEY
                                    retvalue[2,1]);     // KEY LENGTH
                            ++count;
                            // The match also consumed the line's closing CRLF, so resuming at the
                            // end of the key lets that CRLF serve as the leading CRLF of the next
                            // line's match. For x=1 followed by y=2, the search resumes right
                            // after x and next finds y=2.
                            index = retvalue[2,0] + retvalue[2,1];
                        }
                        else
                        {
                            exit_flag = true;
                            break;
                        }
                    }
                    else
                    {
                        exit_flag = true;
                        break;
                    }
                }
                
            }

            return count;
        }

        /// <summary>
        /// Same walk as GetKeyCount, but returns the keys in file order, keeping only those in
        /// which thePattern finds a match; the default ^.+$ keeps every non-empty key.
        /// </summary>
        public ArrayList GetKeys(string theSectionName, string thePattern = "^.+$")
        {
            ArrayList myReturnList = new ArrayList();
            int[,] retvalue = null;
            bool exit_flag = false;

            while (true)
            {
                if (exit_flag)
                    break;

                // Refresh buffer to capture any edits
                RefreshBuffer();

                int index = 0;
                string section = REX.InsertEscapeSequence(theSectionName, "$^{[(|)*+?\\");
                string myPattern = string.Format(C_Pattern_Section, section);

                retvalue = this.FindItem(m_ConfigFileBuffer, index, true, myPattern);
                string results = DisplayFindings(retvalue, m_ConfigFileBuffer);
                if (retvalue.GetUpperBound(0) <= 0)
                    break;

                index = retvalue[0,0] + 1;
                int myKeyIndex = index;

                // Find next section
                // THIS IS SO WE DON'T SEARCH PAST THIS SECTION
                // NEXT SECTION IS END OF FOCUS
                int nextSectionIndex = 0;
                string nextSectionPattern = String.Format(C_Pattern_Section, C_Pattern_AnyLazy);
                retvalue = this.FindItem(m_ConfigFileBuffer, index, true, nextSectionPattern);
                results = DisplayFindings(retvalue, m_ConfigFileBuffer);
                if (retvalue.GetUpperBound(0) > 0)
                    nextSectionIndex = retvalue[0,0];
                else
                    nextSectionIndex = m_ConfigFileBuffer.Length;

                index = myKeyIndex;     // RESET: UPDATED IN NEXT BLOCK

                while (true)
                {
                    myPattern 
                        = String.Format(C_Pattern_Parameter, 
                                        C_Pattern_AnyLazy_NoSemiColon, C_Pattern_AnyLazy);
                    retvalue 
                        = FindItem(m_ConfigFileBuffer, index, true, myPattern);
                    results 
                        = DisplayFindings(retvalue, m_ConfigFileBuffer);
                    if (retvalue.GetUpperBound(0) > 0)
                    {
                        int keyIndex = retvalue[1,0];
                        if (keyIndex < nextSectionIndex)
                        {
                            string myKey 
                                = m_ConfigFileBuffer.Substring(
                                    retvalue[2,0],      // KEY
                                    retvalue[2,1]);     // KEY LENGTH
                            // Regex.Match is a search, so a pattern without anchors keeps any key
                            // that merely contains a match, and case is matched as written.
                            Match value = Regex.Match(myKey, thePattern);
                            if (value.Success)
                                myReturnList.Add(myKey);
                            index = retvalue[2,0] + retvalue[2,1];
                        }
                        else
                        {
                            exit_flag = true;
                            break;
                        }
                    }
                    else
                    {
                        exit_flag = true;
                        break;
                    }
                }
                
            }

            return myReturnList;
        }

        /// <summary>
        /// Starts the section/key walk used by GetNextParameter from the first section. When the
        /// first section has no keys, the walk moves on to the next key found.
        /// </summary>
        public bool GetFirstParameter()
        {
            bool results = false;
           
            string mySection = "";

            // GetSectionNames refreshes the buffer and lists headers in file order; a header on
            // the first line is not among them.
            m_SectionList = GetSectionNames();
            m_SectionIndex = 0;
            m_KeyIndex = 0;
            m_KeyList = null;
            if (m_SectionList.Count == 0 || m_SectionList[0] == null)
                results = false;
            else
            {
                mySection = m_SectionList[0].ToString();
                m_KeyList = GetKeys(mySection);
                if (m_KeyList.Count == 0)
                    results = GetNextParameter();
                else if (m_KeyList[0] == null)
                    results = false;
                else
                    results = true;
            }

            return results;
        }

        /// <summary>
        /// Moves to the next key, or to the first key of the next section, and reloads that
        /// section's keys. It returns false at the end of all sections; sections without keys are
        /// skipped.
        /// </summary>
        public bool GetNextParameter()
        {
            bool results = false;
            string mySection = "";
            string myKey = "";
            bool exit_flag = false;

            if (m_SectionList == null)
                return false;

            if (m_KeyList == null)
                return false;

            while (!exit_flag)
            {
                // Stays in the current section while keys remain after m_KeyIndex.
                if (m_KeyIndex < (m_KeyList.Count - 1))
                {
                    m_KeyIndex++;
                    myKey = m_KeyList[m_KeyIndex].ToString();
                    results = true;
                    exit_flag = true;
                }
                else
                {
                    if (m_SectionIndex < (m_SectionList.Count - 1))
                    {
                        m_SectionIndex++;
                        mySection = m_SectionList[m_SectionIndex].ToString();
                        // Moving to a section reloads its keys from the file and points at its
                        // first key. An empty list leaves exit_flag false, so the loop moves
                        // straight on to the following section.
                        m_KeyList = GetKeys(mySection);
                        m_KeyIndex = 0;
                        if (m_KeyIndex >= m_KeyList.Count)
                        {
                            results = false;
                            exit_flag = false;
                        }
                        else
                        {
                            myKey = m_KeyList[m_KeyIndex].ToString();

                            results = true;
                            exit_flag = true;
                        }
                    }
                    else
                    {
                        // At the end the indices stay on the last section, so the GetCurrent
                        // methods still refer to it.
                        results = false;
                        exit_flag = true;
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Reads the section at the cursor; m_SectionList must already have been filled by
        /// GetFirstParameter.
        /// </summary>
        public string GetCurrentSection()
        {
           string results = "";
           if (m_SectionList[m_SectionIndex] == null)
               results = "";
           else
               results = m_SectionList[m_SectionIndex].ToString();

           return results;
        }

        /// <summary>
        /// Returns the key at the cursor; a null entry gives an empty string.
        /// </summary>
        public string GetCurrentKey()
        {
           string results = "";
           if (m_KeyList[m_KeyIndex] == null)
               results = "";
           else
               return m_KeyList[m_KeyIndex].ToString();

           return results;
        }

        /// <summary>
        /// Looks the value up again with GetParameter, so it reflects the file as it is now rather
        /// than when the keys were listed.
        /// </summary>
        public string GetCurrentValue()
        {
            string results = "";
            if (m_SectionList[m_SectionIndex] == null)
                results = "";
            else if (m_KeyList[m_KeyIndex] == null)
                results = "";
            else
                results = GetParameter(m_SectionList[m_SectionIndex].ToString(),
                    m_KeyList[m_KeyIndex].ToString());

            return results;
        }
                
        /// <summary>
        /// Reports whether C_Pattern_Section, ignoring case, finds a header with this name. The
        /// name is placed in the pattern as given, and a header on the first line is not found.
        /// </summary>
        public bool SectionExists(string theSection)
        {
            bool returnValue = false;

            // Refresh buffer to capture any edits
            RefreshBuffer();

            int index = 0;
            // LOOK FOR SECTION HEADER
            string pattern = String.Format(C_Pattern_Section, theSection);
            Regex R = new Regex(pattern, RegexOptions.IgnoreCase);
            Match m = R.Match(this.m_ConfigFileBuffer, index);
            if (m.Success)
                returnValue = true;
            else
                returnValue = false;

            return returnValue;
        }

        /// <summary>
        /// Cuts theLine at its first ';' and trims tabs, spaces, CR and LF from both ends: "  red ;
        /// c\r\n" becomes "red", and a comment-only line becomes an empty string.
        /// </summary>
        public string StripComments(string theLine)
        {
            string tempString = theLine;

            char[] charsToTrim = { '\t', '\r', '\n', ' ' };
            int index = 0;

            index = tempString.IndexOf(';');
            if (index >= 0)
                tempString = tempString.Substring(0, index);

            tempString = tempString.Trim(charsToTrim);

            return tempString;
        }

        /// <summary>
        /// Splits the text from GetSection into lines at each CRLF. The first pass counts lines to
        /// size the array and the second fills it. When comments are excluded, GetSection has
        /// already purged them, and each CRLF-terminated line is also passed through StripComments.
        /// </summary>
        public string[] GetSectionLines(string theSectionName, 
                                        bool theNameIsIncluded = false,
                                        bool theCommentsAreIncluded = true)
        {
            string[] results = null;
            string s = GetSection(theSectionName, theNameIsIncluded, theCommentsAreIncluded);
            int s_len = 0;
            int myArrayCount = 0;
            int begin = 0;
            int index = 0;
            
            while (true)
            {
                if (begin < s.Length)
                    myArrayCount++;

                // One line is counted for each start position before the end: "a\r\nb\r\n" gives
                // 2, "a\r\nb" also gives 2, and an empty section gives 0.
                index = s.IndexOf('\n', begin) + 1;
                if (index <= 0)
                    break;

                if (index > s.Length)
                    break;

                begin = index;
            }

            results = new string[myArrayCount];

            begin = 0;
            s_len = 0;
            int arrayIndex = 0;
            
            while (true)
            {
                if (s == null)
                    break;

                if (begin >= s.Length)
                    break;

                index = s.IndexOf('\r', begin);

                if (index < 0)
                {
                    results[arrayIndex] = s.Substring(begin);
                    break;
                }
                else if (index > s.Length)
                {
                    results[arrayIndex] = s.Substring(begin);
                    break;
                }
                else
                {
                    string myString = s.Substring(begin, index - begin);
                    if (!theCommentsAreIncluded)
                        myString = StripComments(myString);
                    results[arrayIndex] = myString;
                    arrayIndex++;
                    // Skipping two characters steps over the CRLF; the line count stops the loop
                    // once the last slot is filled.
                    begin = index + 2;
                    if (arrayIndex >= myArrayCount)
                        break;
                }
            }

            return results;
        }

       /// <summary>
       /// Returns the text of a section, from just after its header line (or from its '[' when
       /// theNameIsIncluded) up to the CRLF that precedes the next header, or up to the end of the
       /// buffer. It reads the current buffer without refreshing, places the name in the pattern as
       /// given, and returns an empty string when no header preceded by a CRLF matches.
       /// </summary>
       public string GetSection(string theSectionName, 
                                bool theNameIsIncluded = false,
                                bool theCommentsAreIncluded = true)
        {
            int begin = 0;
            int s_len = 0;
            int index = 0;
            int[,] retvalue = null;

            string pattern = String.Format(C_Pattern_Section, theSectionName);
            retvalue = this.FindItem(
                m_ConfigFileBuffer, index, true, pattern);
            string results = DisplayFindings(retvalue, m_ConfigFileBuffer);
            if (!(retvalue.GetUpperBound(0) > 0))
                return "";

            if (theNameIsIncluded)
                begin = retvalue[1,0];
            else
                begin = retvalue[1,0] + retvalue[1,1];

            string myString = this.m_ConfigFileBuffer.Substring(begin);

            index = begin;
            string pattern2 = String.Format(C_Pattern_Section, C_Pattern_AnyLazy);
            // The search for the next header starts at begin. Even when begin is the current '[',
            // the CRLF before it lies behind the start, so the current header is not found again.
            retvalue = this.FindItem(m_ConfigFileBuffer, index, true, pattern2);
            results = DisplayFindings(retvalue, m_ConfigFileBuffer);
            if (!(retvalue.GetUpperBound(0) > 0))
                s_len = this.m_ConfigFileBuffer.Length;
            else
                s_len = retvalue[0,0];

            // For "\r\n[A]\r\nx=1\r\n\r\n[B]\r\n" with the header included, the '[' is at 2 and
            // the next match at 12, giving "[A]\r\nx=1\r\n" without the blank line's CRLF.
            string myString2 = this.m_ConfigFileBuffer.Substring(begin, s_len-begin);
            // PurgeComments then drops end-of-line comments, and also whole comment lines that
            // follow a line break.
            if (!theCommentsAreIncluded)
                myString2 = PurgeComments(myString2);

            return myString2;
        }

        /// <summary>
        /// Cuts the string at its first whitespace character: "abc def" becomes "abc", and a string
        /// without whitespace is returned unchanged.
        /// </summary>
        private string PurgeJunk(string theString)
        {
            string myString = theString;
            int myIndex = 0;
            string pattern = C_Pattern_Junk;
            Regex R = new Regex(pattern, RegexOptions.IgnoreCase);
            Match M = R.Match(myString, myIndex);
            if (M.Success)
            {
                int myStart = M.Index;
                myString = theString.Substring(0, myStart);
            }

            return myString;
        }
    
        /// <summary>
        /// Removes comments one at a time until C_Pattern_Comment_EndOfLine no longer matches,
        /// keeping each line's CRLF: "x=1  ; c\r\n;note\r\ny=2\r\n" becomes "x=1\r\ny=2\r\n". A
        /// comment on a last line without a CRLF is left in place.
        /// </summary>
        private string PurgeComments(string theString)
        {
            string myString = theString;

            while (true)
            {
                int index = 0;
                string pattern = C_Pattern_Comment_EndOfLine;
                Regex R = new Regex(pattern, RegexOptions.IgnoreCase);
                Match M = R.Match(myString, index);
                if (M.Success)
                {
                    // REM COMMENTS      ; comment
                    index = M.Groups[1].Index;
                    string myString2 = myString.Substring(index);
                    int myStart = M.Groups[1].Index;
                    int myLength = M.Groups[1].Length;

                    // REMOVE JUNK COMMENT
                    myString 
                        = REX.StringRemove(myString, myStart, myLength);
                }
                else
                    break;
            }

            return myString;
        }

        public static void ExportSections(string[] theSectionNames, 
            string theFilename="")
        {
            string mySourceFilename="";
            if (String.Empty != theFilename)
                mySourceFilename = theFilename;
            else
            {
                // SO WE DON'T ACCIDENTALLY OVERWRITES CONFIGFILE
                DateTime d = DateTime.Now;
                string myDTG 
                    = d.Year.ToString("0000") + d.Month.ToString("00") + d.Day.ToString("00")
                    + "T" + d.Hour.ToString("00") + d.Minute.ToString("00") 
                    + d.Second.ToString("");
                mySourceFilename 
                    = String.Format("BKUP {0} {1}.ini", theSectionNames, myDTG);
            }

            string mySectionList = "";
            // Joins the names with '_' for the default file name; A and B give A_B, so the file is
            // named "_BKUP A_B <suffix>.ini", with the suffix from DTG.Create_Filename_DTG_Suffix.
            foreach (string s in theSectionNames)
            {
                mySectionList 
                    = (String.Empty == mySectionList 
                        ?  s
                        : mySectionList + "_" + s);
            }
            
            mySourceFilename = "";
            // MAKE SOURCEFILENAME FROM SECTION AND LIST
            if (String.Empty != theFilename)
                mySourceFilename = theFilename;
            else
            {
                string myDTG 
                    = DTG.Create_Filename_DTG_Suffix("T", false);
                mySourceFilename
                    = String.Format("_BKUP {0} {1}.ini", mySectionList, myDTG);
            }
            
            // If no directory, add directory
            if (String.Empty == Path.GetDirectoryName(mySourceFilename))
                mySourceFilename = Globals.ConfigFileDirectory + mySourceFilename;

            // Place each section in its own file
            foreach (string s in theSectionNames)
                ExportSection(s, mySourceFilename);

            IniConfigFile myImportConfigFile_obj = new IniConfigFile(mySourceFilename);
            // The export file's constructor added a ConfigControl section when it created the
            // file; an empty key removes that section, so only the exported sections remain.
            myImportConfigFile_obj.SetParameter(C_ConfigControl, "", "", "", 41);
        }

        /// <summary>
        /// Copies one section of Globals.ConfigFile into theFilename, or into a generated BKUP name
        /// in the configuration directory, with one SetParameter call per key, and closes it with a
        /// divider comment. Values come from GetParameter, so their end-of-line comments are not
        /// carried over.
        /// </summary>
        public static void ExportSection(string theSectionName, string theFilename="")
        {
            string mySourceFilename="";
            if (String.Empty != theFilename)
                mySourceFilename = theFilename;
            else
            {
                // SO WE DON'T ACCIDENTALLY OVERWRITES CONFIGFILE
                DateTime d = DateTime.Now;
                string myDTG 
                    = d.Year.ToString("0000") + d.Month.ToString("00") + d.Day.ToString("00")
                    + "T" + d.Hour.ToString("00") + d.Minute.ToString("00") 
                    + d.Second.ToString("");
                mySourceFilename 
                    = String.Format("BKUP {0} {1}.ini", theSectionName, myDTG);
            }

            // If no directory, add directory
            if (String.Empty == Path.GetDirectoryName(mySourceFilename))
                mySourceFilename = Globals.ConfigFileDirectory + "\\" + mySourceFilename;

            // Copy ONE SECTION TO EXPORT FILE
            ArrayList myKeyList 
                = Globals.ConfigFile.GetKeys(theSectionName);
            // All values are read before the export file is opened, keeping the key and value
            // lists index-aligned for the write loop.
            ArrayList myValueList = new ArrayList();
            foreach (string myKey in myKeyList)
            {
                string myValue = 
                        Globals.ConfigFile.GetParameter(theSectionName, myKey);
                myValueList.Add(myValue);
            }

            IniConfigFile myImportConfigFile_obj = new IniConfigFile(mySourceFilename);
            for (int i = 0; i < myKeyList.Count; i++)
            {
                string myKey = myKeyList[i].ToString();
                string myValue = myValueList[i].ToString();
                // Each call reloads and saves the export file, and the first one also appends the
                // section header there. The divider from CreateDivider is then passed to
                // SetComment with Bottom and After, which adds a leading ';' and a closing CRLF
                // and inserts the result before the next header or at the end.
                myImportConfigFile_obj.SetParameter(theSectionName, myKey, myValue, "", 41);
            }

            // CREATE DIVIDER
            string divider = CreateDivider();

            // INSERT DIVIDER
            myImportConfigFile_obj.SetComment(theSectionName, "", divider,
                FilePos.Bottom, GroupPos.After);
        }

        /// <summary>
        /// Builds a CRLF, a ';' and theCount-1 copies of theString, then a CRLF, so the default
        /// line is 80 characters wide counting the semicolon. CreateDivider("-", 4) gives
        /// "\r\n;---\r\n", and a count of 0 or 1 gives just the semicolon.
        /// </summary>
        public static string CreateDivider(string theString = "=", int theCount = 80)
        {
            string myString = "";

            // INSERT DIVIDER
            myString += "\r\n;";
            for (int i=0;i<theCount-1;i++)
                myString += theString;
            myString += "\r\n";

            return myString;
        }

        /// <summary>
        /// Parses a comma-separated list of name=value pairs into rows of name and value: "a=1,b=2"
        /// gives (a,1) and (b,2). Nothing is trimmed, so "a=1, b=2" yields the name " b". A word
        /// without '=' gets an empty value, anything after a second '=' is dropped, and an empty
        /// list yields one row of two empty strings.
        /// </summary>
        public static string[,] GetProperties(string thePropertyList)
        {
            char[] wordSeparator = { ',' };
            char[] equalSign = { '=' };

            string[] myWordList 
                = thePropertyList.Split(wordSeparator);
            int myPropertyCount = myWordList.GetUpperBound(0) + 1;
            string[,] myReturn = new string[myPropertyCount,2];
            for (int i = myWordList.GetLowerBound(0);
                 i <= myWordList.GetUpperBound(0);
                 i++)
            {
                string[] myParmList = myWordList[i].Split(equalSign);
                // Split always returns at least one element, so the first column is always taken
                // from the split.
                if (myParmList.GetUpperBound(0) >= 0)
                    myReturn[i,0] = myParmList[0];
                else
                    myReturn[i,0] = "";

                if (myParmList.GetUpperBound(0) >= 1)
                    myReturn[i,1] = myParmList[1];
                else
                    myReturn[i,1] = "";
           }

           return myReturn;
        }

        /// <summary>
        /// Locates the header [theSectionName] in theBuffer from theIndex and returns {index of
        /// '[', length of the header line including its CRLF}, or {-1, -1}. Unlike
        /// C_Pattern_Section, the (^|\r\n) alternative also finds a header on the first line: for
        /// "[A]\r\nx=1" it returns {0, 5}.
        /// </summary>
        public static int[] FindSection(ref string theBuffer, int theIndex, 
                                        string theSectionName)
        {
            int[] myArray = { -1, -1 };
            string un_escaped = REX.InsertEscapeSequence(theSectionName, "$^{[(|)*+?\\");
            // The name goes through REX.InsertEscapeSequence first. Only the closing bracket is
            // required after the name, so text following ']' on the same line does not prevent a
            // match.
            string pattern = @"(^|\r\n)(\[" + un_escaped + @"\])";
            Regex R = new Regex(pattern, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            Match M = R.Match(theBuffer, theIndex);
            if (M.Success)
            {
                myArray[0] = M.Groups[2].Index;
                myArray[1] = theBuffer.IndexOf("\r\n", myArray[0]) 
                             + "\r\n".Length 
                             - myArray[0];
            }

            return myArray;
        }

        /// <summary>
        /// Same search as the static overload, run on this instance's buffer; SetParameter and
        /// GetParameter use it to find the section they work on.
        /// </summary>
        public int[] FindSection(int theIndex, 
                                 string theSectionName)
        {
            int[] myArray = { -1, -1 };
            string un_escaped = REX.InsertEscapeSequence(theSectionName, "$^{[(|)*+?\\");
            string pattern = @"(^|\r\n)(\[" + un_escaped + @"\])";
            Regex R = new Regex(pattern, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            Match M = R.Match(this.m_ConfigFileBuffer, theIndex);
            if (M.Success)
            {
                myArray[0] = M.Groups[2].Index;
                myArray[1] = this.m_ConfigFileBuffer.IndexOf("\r\n", myArray[0]) 
                             + "\r\n".Length 
                             - myArray[0];
            }

            return myArray;
        }

        /// <summary>
        /// Finds the next header at or after theIndex. This overload accepts only names made of
        /// word characters (letters, digits and underscore), so a header such as [My Section] is
        /// not treated as a boundary.
        /// </summary>
        public static int[] FindNextSection(ref string theBuffer, int theIndex)
        {
            // RETURN: INDEX AND LEN OF SECTION HEADER LINE
            //         - NOTE: "[" IS THE FIRST CHARACTER OF SECTION HEADER
            //         - INDEX & LEN DOES NOT INCLUDE "\r\n" PRIOR TO [SECTION]
            int[] myArray = { -1, -1 };
            string theSectionPattern = @"(^|\r\n)(\[\w+\])";
            Regex R  = new Regex(theSectionPattern, 
                                 RegexOptions.Singleline | RegexOptions.IgnoreCase);
            Match M = R.Match(theBuffer, theIndex);

            if (M.Success)
            {
                myArray[0] = M.Groups[2].Index;
                myArray[1] = theBuffer.IndexOf("\r\n", myArray[0]) 
                             + "\r\n".Length 
                             - myArray[0];
            }

            return myArray;
        }

        /// <summary>
        /// Finds the next header at or after theIndex in this instance's buffer; callers pass the
        /// end of the current header line so the current header is not found again.
        /// </summary>
        public int[] FindNextSection(int theIndex)
        {
            // RETURN: INDEX AND LEN OF SECTION HEADER LINE
            //         - NOTE: "[" IS THE FIRST CHARACTER OF SECTION HEADER
            //         - INDEX & LEN DOES NOT INCLUDE "\r\n" PRIOR TO [SECTION]
            int[] myArray = { -1, -1 };
            // Any name without ']' or a line break is accepted, so names with spaces are
            // boundaries too.
            string theSectionPattern = @"(^|\r\n)(\[[^\]\r\n]+\])";
            Regex R  = new Regex(theSectionPattern, 
                                 RegexOptions.Singleline | RegexOptions.IgnoreCase);
            Match M = R.Match(this.m_ConfigFileBuffer, theIndex);

            if (M.Success)
            {
                // The returned index is the '[' itself: for "x=1\r\n[B]\r\n" searched from 0, the
                // result is {5, 5}.
                myArray[0] = M.Groups[2].Index;
                myArray[1] = this.m_ConfigFileBuffer.IndexOf("\r\n", myArray[0]) 
                             + "\r\n".Length 
                             - myArray[0];
            }

            return myArray;
        }

        // RETURNS THE INDEX OF THE LEADING CHARACTER OF NEXT LINE
        // RETURNS -1 IF NOT POSSIBLE TO FIND THE NEXT LINE INDEX
        public static int FindNextLine(ref string theBuffer, int theIndex)
        {
            // Static variant: theIndex must lie inside the buffer, and the backward scan starts at
            // theIndex itself, so from a text character it returns the start of the line after the
            // one containing theIndex.
            int myIndex = -1;
            int index1 = -1;
            int index2 = -1;

            if (0 <= theIndex && theIndex < theBuffer.Length)
            {
                // DETERMINE FIRST NON-"\R\N" CHAR FROM INDEX
                for (int i=theIndex;i>=0;i--) 
                {
                    if (theBuffer.Substring(i, 1) == "\r")
                        ;
                    else if (theBuffer.Substring(i, 1) == "\n")
                        ;
                    else
                    {
                        // index1 is the last character at or before theIndex that is neither CR
                        // nor LF.
                        index1 = i;
                        break;
                    }
                }

                // FIND "\r\n" STARTING FROM INDEX1                
                index2 = theBuffer.IndexOf("\r\n", index1);
                // The result is the position after the first CRLF from index1, or -1 when the rest
                // of the buffer contains none.
                if (index2 >= 0)
                    myIndex = index2 + "\r\n".Length;
                else 
                    myIndex = index2;
            }

            return myIndex;
        }

        // RETURNS THE INDEX OF THE LEADING CHARACTER OF NEXT LINE
        // RETURNS -1 IF NOT POSSIBLE TO FIND THE NEXT LINE INDEX
        public int FindNextLine(int theIndex)
        {
            // Returns the start of the line after the last non-blank text before theIndex, or -1
            // when no CRLF follows that text. theIndex may equal the buffer length, and the scan
            // starts one character before it: in "x=1\r\n\r\n[B]", a call with 7 (the '[') skips
            // back to '1' and returns 5, the start of the blank line.
            int myIndex = -1;
            int index1 = -1;
            int index2 = -1;

            if (theIndex >= 0 && theIndex <= m_ConfigFileBuffer.Length)
            {
                // DETERMINE FIRST NON-"\R\N" CHAR FROM INDEX
                for (int i=theIndex-1;i>=0;i--) 
                {
                    if (m_ConfigFileBuffer.Substring(i, 1) == "\r")
                        ;
                    else if (m_ConfigFileBuffer.Substring(i, 1) == "\n")
                        ;
                    else
                    {
                        index1 = i;
                        break;
                    }
                }

                // FIND "\r\n" STARTING FROM INDEX1                
                    index2 = m_ConfigFileBuffer.IndexOf("\r\n", index1);
                if (index2 >= 0)
                    myIndex = index2 + "\r\n".Length;
                else 
                    myIndex = index2;
            }

            return myIndex;
        }

        /// <summary>
        /// Splits a key=value line into its key, the space- or tab-separated words of its value,
        /// and its comment text: "Size=10 20 ; px" gives Size, 10, 20 and " px". Only the text
        /// between the first and second '=' is the value, and only the text between the first and
        /// second ';' is the comment. Repeated blanks inside the value produce empty words; the
        /// result always starts with the key and ends with the comment, which is empty when absent.
        /// </summary>
        public static ArrayList Get_Entry_Fields(ref string theEntry)
        {
            ArrayList result = new ArrayList();

            // SPLIT ON EQUAL
            string[] s1 = theEntry.Split(new char[] {'='});
            string k = (s1.GetUpperBound(0) >= 0
                       ? s1[0] : "");
            string v = (s1.GetUpperBound(0) >= 1
                       ? s1[1] : "");

            // SPLIT ON SEMICOLON
            string[] s2 = v.Split(new char[] {';'});
            string val = (s2.GetUpperBound(0) >= 0
                         ? s2[0] : "");
            val = val.Trim(new char[] {' ', '\t'});
            string com = (s2.GetUpperBound(0) >= 1
                          ? s2[1] : "");

            // SPLIT VAL ON SPACE AND TAB
            string[] s3 = val.Split(new char[] {' ', '\t'});

            result.Add(k);
            foreach (string s in s3)
                result.Add(s);

            result.Add(com);
            return result;
        }

        public static ArrayList Get_Section_Entries(ref string theSectionName, 
            ref ArrayList theSectionKeys)
        {
            ArrayList myReturn = new ArrayList();

            // Each key is looked up with Get_Section_Entry in the string passed as theSectionName,
            // and the results are returned in key order.
            foreach (string s in theSectionKeys)
                myReturn.Add(Get_Section_Entry(ref theSectionName, s));

            return myReturn;
        }

        /// <summary>
        /// Finds the first line of theSectionContents that starts with theSectionKey right after a
        /// CRLF and is itself followed by a CRLF. The key is inserted into the pattern as given and
        /// matched as a prefix, so Ed also finds Editor=np, and matching is case-sensitive.
        /// </summary>
        public static string Get_Section_Entry(
            ref string theSectionContents, 
            string theSectionKey)
        {
            string myReturn = "";
            string pattern
                = String.Format(@"\r\n({0}.*)\r\n", theSectionKey);

            Regex myRegex = new Regex(pattern);
            Match myMatch = Regex.Match(theSectionContents, pattern);
            // Without Singleline, '.*' stops at the line feed and backs off one character to match
            // the CR, so the captured text is the whole line from the key onward.
            if (myMatch.Success)
            {
                string[] myString 
                    = REX.GetGroups(ref myMatch);
                // Entry 1 of REX.GetGroups for the match is returned when present; otherwise the
                // result is an empty string.
                myReturn = (myString.GetUpperBound(0) >= 1
                              ? myString[1]
                              : "");
            }
            else
                myReturn = "";

            return myReturn;
        }
    }
}
