/*
 * Holds a string array behind Vector; the constructor stores a copy of its arguments, while the
 * setter keeps the given array itself.
 */
namespace DRADAVAN
{
    /// <summary>
    /// The string twin of IntegerVector.
    /// </summary>
    public class StringVector
    {
        private string[] m_StringArray;

        public StringVector(params string[] theStringList)
        {
            m_StringArray = (string[])theStringList.Clone();
        }

        public string[] Vector
        {
            get { return (m_StringArray); }
            set { m_StringArray = value; }
        }
    }
}
