namespace DRADAVAN
{
    using System;
    using System.Xml;
    using System.IO;

    //================================XML HEADER=====================================
    // We need to be able to create and store parameters in a non-platform
    // specific way, and XML seems the obvious choice.
    // A time stamp appears in an XML comment element when the file is created, and
    // another one is appended each time the file is saved.  Any old or previous
    // "changed" lines with embedded time stamps are deleted.
    //=================================================================================
    
    class XmlConfigFile
    {
        //================================Constants========================================
        
        private const string c_DefaultFilename = "config.xml";  // default name of the new file

        // in the future we may have the XML document shared with other applications,
        // so the first four constants must be the same as those appearing in other 
        // programs
        private const string c_DocumentElement = "Parameters";
        private const string c_SectionElement = "Section";
        private const string c_SubSectionElement = "Parameter";
        private const string c_SectionNameAttribute = "Name";
        private const string c_SubSectionNameAttribute = "Name";

        // these are the string pre-cursors for the time stamp
        private const string c_FileCreatedComment = "File Created: ";
        private const string c_FileChangedComment = "File Changed: ";
        private const string c_SectionCreatedComment = "Section Changed: ";
        private const string c_SectionChangedComment = "Section Changed: ";
        private const string c_SubSectionCreatedComment = "Parameter Changed: ";
        private const string c_SubSectionChangedComment = "Parameter Changed: ";

        // size of arrays holding keys and sections
        private const int c_ArraySize = 1000;

        //============================Class Local variables================================

        private string m_Filename;
        private XmlDocument m_XmlDocument;
        private XmlNamespaceManager m_XmlNamespaceManager;
        string[] m_SectionList;
        /// <summary>
        /// Position of the walk in m_SectionList. GetFirstParameter sets it and GetNextParameter
        /// advances it.
        /// </summary>
        int iSection;   // pointer to section list
        string[] m_KeyList;
        /// <summary>
        /// Position in m_KeyList, which holds the keys of the current section only.
        /// </summary>
        int iKey;    // pointer to key list

 
        //================================Properties=======================================

        public string Filename
        {
            set { m_Filename = value; }
            get { return m_Filename; }
        }

        //===============================Constructors======================================

        public XmlConfigFile() // construct a XmlConfigFile class
        {
            Initialize();
        }

        public XmlConfigFile(string theFilename) // construct a XmlConfigFile class, set the filename
        {
            Initialize();
            Filename = theFilename;
        }

        //==================================Methods========================================

        //private methods

        private void Initialize()
        {
            m_Filename = "";
            m_XmlDocument = null;
            m_XmlNamespaceManager = null;
            ResetSectionAndKeyLists();
        }

        // set up arrays to hold sections and keys
        private void ResetSectionAndKeyLists()  

        {
            m_KeyList = new string[c_ArraySize];
            m_SectionList = new string[c_ArraySize];
            iSection = 0;
            iKey = 0;

        }

        //public methods

        public void Load()
        {
            // A document already held is kept, so a second Load never rereads the file.
            if (m_XmlDocument == null)
            {
                m_XmlDocument = new XmlDocument();
                if (Filename.Length <= 0) Filename = c_DefaultFilename;
                // A missing file leaves an empty document with no root element.
                if (File.Exists(Filename)) m_XmlDocument.Load(Filename);
            }
        }
        
        private void RemoveOldChangedComments(XmlDocument theXmlDocument)
        {
            // The index restarts at 0 after each removal because removing a child shifts the later
            // ones down. Only top-level comments containing "File Changed: " are removed, so the
            // creation stamp stays.
            for (int iComment = 0; iComment < m_XmlDocument.ChildNodes.Count; )
            {
                XmlNode commentNode = m_XmlDocument.ChildNodes[iComment];
                if (commentNode.NodeType == XmlNodeType.Comment)
                {
                    if (commentNode.Value.Contains(c_FileChangedComment))
                    {
                        m_XmlDocument.RemoveChild(commentNode);
                        iComment = 0;
                    }
                    else iComment++;
                }
                else iComment++;
            }
        }

        public void Save()
        {
            XmlNode commentNode;
            string stampString;
            DateTime stamp;
            
            stamp = DateTime.Now;
            stampString = stamp.ToShortDateString() + " " + stamp.ToShortTimeString();
            
            if (m_XmlDocument != null)
            {
                // Save writes only when the file already exists, so Create must have made it.
                // After Delete, Save does nothing until Create runs again.
                if (File.Exists(Filename))
                {
                    RemoveOldChangedComments(m_XmlDocument);
                    
                    // create a new line with new time stamp
                    commentNode = m_XmlDocument.CreateComment(c_FileChangedComment + stampString);
                    // The new stamp is appended after the root element, as the last node of the
                    // document.
                    m_XmlDocument.AppendChild(commentNode);
                    
                    m_XmlDocument.Save(Filename);
                }
            }
        }
        
        public string GetParameter(string theSectionName, string theParameterName)
        {
            if(m_XmlDocument != null)
            {
                string xpath;
                // Names are placed inside double quotes in the XPath, so a name containing a
                // double quote gives an invalid expression and SelectSingleNode throws. A missing
                // parameter and an unloaded document both return "", the same as an empty value.
                xpath = "/" + c_DocumentElement + "/" + c_SectionElement + "[@" + c_SectionNameAttribute + "=\"" + theSectionName + "\"]/" + c_SubSectionElement + "[@" + c_SubSectionNameAttribute + "=\"" + theParameterName + "\"]";

                XmlElement node = (XmlElement)(m_XmlDocument.SelectSingleNode(xpath));
                if (node != null)
                {
                    return node.InnerText;
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
        }

        public void SetParameter(string theSectionName, string theParameterName, string theParameterValue)
        {
            string xpath;
            XmlNode documentNode; // couldn't figure out how to cast document to an Element
            XmlElement sectionElement, subsectionElement, element;
            string stampString;
            DateTime stamp;

            stamp = DateTime.Now;
            stampString = stamp.ToShortDateString() + " " + stamp.ToShortTimeString();
          
            if (m_XmlDocument != null)
            {
                // locate element
                xpath = "/" + c_DocumentElement + "/" + c_SectionElement + "[@" + c_SectionNameAttribute + "=\"" + theSectionName + "\"]/" + c_SubSectionElement + "[@" + c_SubSectionNameAttribute + "=\"" + theParameterName + "\"]";
                element = (XmlElement)(m_XmlDocument.SelectSingleNode(xpath));
                if (element != null)
                {
                    // remove element if the parameter value is blank
                    if (!(theParameterValue.Length > 0))
                    {
                        // remove section if no parameters remain  
                        sectionElement = (XmlElement)(element.ParentNode);
                        // An empty value deletes the parameter, and then its section once nothing
                        // is left in it. theParameterValue must not be null.
                        sectionElement.RemoveChild(element);
                        if (!(sectionElement.HasChildNodes))
                        {
                            sectionElement.ParentNode.RemoveChild(sectionElement);
                        }
                    }
                    // it is not blank, so set its value
                    else
                    {
                        element.InnerText = theParameterValue;
                    }
                }
                else  // the element doesn't exist, so add new section or parameter
                {
                    
                    // locate the section node to see if we have a section already
                    xpath = "/" + c_DocumentElement + "/" + c_SectionElement + "[@" + c_SectionNameAttribute + "=\"" + theSectionName + "\"]";
                    sectionElement = (XmlElement)(m_XmlDocument.SelectSingleNode(xpath));
                    // An unknown parameter is appended, so it comes last when the section is
                    // listed. An empty value for a parameter not yet present is stored as an empty
                    // element.
                    if (sectionElement != null)  // if the section node exists
                    {
                        // add a new subsection
                        subsectionElement = m_XmlDocument.CreateElement(c_SubSectionElement);
                        subsectionElement.SetAttribute(c_SubSectionNameAttribute, theParameterName);
                        sectionElement.AppendChild(subsectionElement);
                        subsectionElement.InnerText = theParameterValue;
                    }
                    else  // the section node is not there
                    {
                        // add a new section and subsection
                        documentNode = m_XmlDocument.DocumentElement;
                        if (documentNode == null) documentNode = m_XmlDocument.AppendChild(m_XmlDocument.CreateElement(c_DocumentElement));
                        // A new section is appended under the root element, after the existing
                        // sections.
                        sectionElement = m_XmlDocument.CreateElement(c_SectionElement);
                        sectionElement.SetAttribute(c_SectionNameAttribute, theSectionName);
                        documentNode.AppendChild(sectionElement);
                        // add a new subsection
                        subsectionElement = m_XmlDocument.CreateElement(c_SubSectionElement);
                        subsectionElement.SetAttribute(c_SubSectionNameAttribute, theParameterName);
                        sectionElement.AppendChild(subsectionElement);
                        subsectionElement.InnerText = theParameterValue;
                    }

                }

            }
        }

        public void Create()
        {
            // Create always builds a fresh document and overwrites any file at Filename. An empty
            // Filename becomes config.xml.
            if (Filename.Length <= 0) Filename = c_DefaultFilename;
            XmlDeclaration xmlDeclaration;
            XmlNode rootNode, commentNode;

            string prefix, version, encoding, standalone;
            string stampString;
            DateTime stamp;

            stamp = DateTime.Now;
            stampString = stamp.ToShortDateString() + " " + stamp.ToShortTimeString();
         
                
            prefix = "ixdenia-parameters";
            
            m_XmlDocument = new XmlDocument();
            m_XmlNamespaceManager = new XmlNamespaceManager(m_XmlDocument.NameTable);

            // first create the xml header
            version = "1.0";   // minimum version excepted
            encoding = "iso-8859-1";
            // An empty standalone value leaves that attribute out of the declaration.
            standalone = "";
            xmlDeclaration = m_XmlDocument.CreateXmlDeclaration(version, encoding, standalone);
            // PrependChild keeps the declaration first, ahead of the creation comment and the root
            // element.
            m_XmlDocument.PrependChild(xmlDeclaration);

            // create a time stamp to tell when the file was created
            commentNode = m_XmlDocument.CreateComment(c_FileCreatedComment + stampString);
            m_XmlDocument.AppendChild(commentNode);

            // create the document element
            rootNode = m_XmlDocument.CreateElement(c_DocumentElement, prefix);
            // The second argument of CreateElement is a namespace URI, not a prefix, so the root
            // gets an xmlns attribute; RemoveXmlns below takes it off before the save.
            m_XmlDocument.AppendChild(rootNode);

            // remove the xmlns= stuff
            RemoveXmlns(m_XmlDocument);

             m_XmlDocument.Save(Filename);
        }

        public void Create(string theFilename)
        {
            Filename = theFilename;
            Create();
        }

        public void Delete()
        {
            // An empty Filename is not replaced by the default here, so nothing is deleted. The
            // document held in memory stays.
            if (Filename.Length > 0)
            {
                if (File.Exists(Filename))
                    File.Delete(Filename);
            }
        }

        public void Delete(string theFilename)
        {
            Filename = theFilename;
            Delete();
        }

        /// <summary>
        /// Strips every xmlns="..." attribute by editing the document's text and reloading it with
        /// LoadXml. Each removal also drops the character before the attribute, the separating
        /// space. For example, in &lt;Parameters xmlns="x" /&gt; iStart is 12, so the first 11
        /// characters are kept and joined to the text after the closing quote, giving
        /// &lt;Parameters /&gt;. A match at position 0 is not removed; the text starts with the
        /// declaration, so a match is never there.
        /// </summary>
        private void RemoveXmlns(XmlDocument theXmlDocument)
        {
            if (theXmlDocument == null) return;
            string innerXml = theXmlDocument.OuterXml;

            //
            //  Remove any xmlns attributes
            //
            bool found;
            int iStart, iEnd;
            do
            {
                iStart = innerXml.IndexOf("xmlns=\"");
                if (iStart >= 0)  
                {
                    iEnd = innerXml.IndexOf("\"", iStart + ("xmlns=\"".Length));
                }
                else
                {
                    iEnd = iStart;
                }
                if ((iStart > 0) && (iEnd > 0) && (iEnd > iStart))
                {
                    // function includes the space in front of the xmlns - that's ok, as we are
                    // taking that parameter out entirely...
                    innerXml = innerXml.Substring(0, iStart - 1) + innerXml.Substring(iEnd + ("\"".Length));
                    found = true;
                }
                else
                {
                    found = false;
                }
            } while (found == true);

            // save back to theXmlDocument
            theXmlDocument.LoadXml(innerXml);

        }

        public string[] GetSections()
        {
            // This local iSection is separate from the field iSection used by the walk.
            int iSection;
            string xpath;
            XmlElement element;
            string[] SectionList = new string[c_ArraySize];

            // initialize loop
            iSection = 1;
            xpath = string.Format("/{0}/{1}[{2}]", c_DocumentElement, c_SectionElement, iSection);
            // Load or Create must have run first, or m_XmlDocument is null here.
            element = (XmlElement)(m_XmlDocument.SelectSingleNode(xpath));


            while (element != null)
            {
                string currentSection = element.Attributes["Name"].Value;
                // XPath positions start at 1 and the array at 0. Unused slots stay null, and
                // callers take the first null as the end. More than c_ArraySize sections would
                // index past the array and throw.
                SectionList[iSection - 1] = currentSection;
                iSection++;

                xpath = string.Format("/{0}/{1}[{2}]", c_DocumentElement, c_SectionElement, iSection);
                element = (XmlElement)(m_XmlDocument.SelectSingleNode(xpath));
           }

            return (SectionList);
        }

        public string[] GetKeys(string theSection)
        {
            int item;
            string xpath;
            XmlElement element;
            string[] KeyList = new string[c_ArraySize];

            // initialize loop
            item = 1;
            // Same rules as GetSections: 1-based position, a null slot ends the list, at most
            // c_ArraySize keys. An unknown section gives an array of nulls.
            xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]/{4}[{5}]", c_DocumentElement, c_SectionElement, c_SectionNameAttribute, theSection, c_SubSectionElement, item);
            element = (XmlElement)(m_XmlDocument.SelectSingleNode(xpath));

            while (element != null)
            {
                string currentKey = element.Attributes[c_SubSectionNameAttribute].Value;
                KeyList[item - 1] = currentKey;
                item++;

                xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]/{4}[{5}]", c_DocumentElement, c_SectionElement, c_SectionNameAttribute, theSection, c_SubSectionElement, item);
                element = (XmlElement)(m_XmlDocument.SelectSingleNode(xpath));
            }

            return KeyList;
        }

        /// <summary>
        /// Starts the walk with iSection and iKey both 0, on the first key of the first section.
        /// Returns false when there are no sections or the first has no keys.
        /// </summary>
        public bool GetFirstParameter()
        {
            bool returnVal;

            // initialize the pointers and lists
            ResetSectionAndKeyLists();

            // get's lists of sections and keys
            m_SectionList = GetSections();
            if (m_SectionList[0] == null) returnVal = false;
            else
            {
                string theSection = m_SectionList[0];
                m_KeyList = GetKeys(theSection);
                if (m_KeyList[0] == null) returnVal = false;
                else returnVal = true;
            }
            return returnVal;
        }

        /// <summary>
        /// Moves to the next key, or on a null slot to the first key of the next section. Returns
        /// false once the sections run out. The pointers then rest on a null slot, so the
        /// GetCurrent methods return "".
        /// </summary>
        public bool GetNextParameter()
        {
            bool returnVal;

            iKey++;
            string theSection;
            string theKey = m_KeyList[iKey];
            if (theKey == null)
            {
                iSection++;
                iKey = 0;
                theSection = m_SectionList[iSection];
                if (theSection == null) returnVal = false;
                else
                {
                    m_KeyList = GetKeys(theSection);
                    iKey = 0;
                    theKey = m_KeyList[iKey];
                    if (theKey == null) returnVal = false;
                    else returnVal = true;
                }
            }
            else returnVal = true;
            return returnVal;
        }
  
        public string GetCurrentSection()
        {
            if (m_SectionList[iSection] == null) return "";
            else return m_SectionList[iSection];
        }

        public string GetCurrentKey()
        {
            string returnString;
            if (m_KeyList[iKey] == null) returnString = "";
            else return m_KeyList[iKey];
            return returnString;
        }

        public string GetCurrentValue()
        {
            string returnString;
            if (m_SectionList[iSection] == null) returnString = "";
            else if (m_KeyList[iKey] == null) returnString = "";
            else returnString = GetParameter(m_SectionList[iSection], m_KeyList[iKey]);
            return returnString;
        }

    }   // class XmlConfigFile


}   // namespace DRADAVAN
