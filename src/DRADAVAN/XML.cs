using System.Xml;

namespace DRADAVAN
{
    /// <summary>
    /// XML document helpers. Elements are found at any depth by local name, so a default
    /// namespace (as QRZ.com replies carry) does not hide them.
    /// </summary>
    public static class XML
    {
        public static string NullToEmpty(string theString)
        {
            return theString ?? "";
        }
        //
        public static XmlDocument XML_CreateDocument(string theRootName, string theRootText)
        {
            // An empty root name gives a document with no root, for callers that append their own.
            XmlDocument myDocument = new XmlDocument();
            if (theRootName.Length > 0)
            {
                XmlElement myRoot = myDocument.CreateElement(theRootName);
                myRoot.InnerText = theRootText;
                myDocument.AppendChild(myRoot);
            }
            return myDocument;
        }
        //
        public static XmlNode XML_GetDescendantNode(ref XmlDocument theDocument, string theName, bool theAnyDepth)
        {
            // Returns the first element named theName in document order, or null.
            if (theDocument == null || theDocument.DocumentElement == null)
                return null;
            foreach (XmlNode myNode in theDocument.DocumentElement.SelectNodes("descendant-or-self::*"))
                if (myNode.LocalName == theName)
                    return myNode;
            return null;
        }
        //
        public static string XML_GetDescendantValue(ref XmlDocument theDocument, string theName, bool theAnyDepth)
        {
            // null when no element matches; "" for an element that is there but empty.
            XmlNode myNode = XML_GetDescendantNode(ref theDocument, theName, theAnyDepth);
            return myNode == null ? null : myNode.InnerText;
        }
        //
        public static void XML_UpdateDescendantValue(ref XmlDocument theDocument, string theName, string theValue, bool theCreateIfMissing)
        {
            XmlNode myNode = XML_GetDescendantNode(ref theDocument, theName, true);
            if (myNode == null && theCreateIfMissing && theDocument.DocumentElement != null)
                myNode = theDocument.DocumentElement.AppendChild(theDocument.CreateElement(theName));
            if (myNode != null)
                myNode.InnerText = theValue;
        }
    }
}
