/*
 * Holds an int array built from the constructor's arguments and exposes it through Vector.
 * ToString prints each element with its index, so new IntegerVector(5, 7) gives {[0]=5,[1]=7} and
 * an empty vector gives {}.
 */
namespace DRADAVAN
{
    class IntegerVector
    {
        // TRANSLATION ELEMENTS
        public const int c_Name        = 0;
        /// <summary>
        /// Aliases share positions: c_Name and c_OldName are both 0, and c_Value and c_NewName are
        /// both 1.
        /// </summary>
        public const int c_OldName     = 0;
        public const int c_Value       = 1;
        public const int c_NewName     = 1;
        public const int c_Translation = 2;
        public const int c_Comment     = 3;

        #region Instance Data
        private int[]           m_IntegerArray;
        #endregion

        public IntegerVector(params int[] theIntegerList) 
        {
            // The arguments are copied into a new array, so later changes to the caller's array do
            // not reach this vector.
            m_IntegerArray = new int[theIntegerList.Length];
            for (int which = 0; which <= theIntegerList.GetUpperBound(0); ++which) 
                m_IntegerArray[which] = theIntegerList[which];
        }


        public  int[] Vector
        {
            get
            {
                return (m_IntegerArray);
            }
            set
            {
                m_IntegerArray = value;
            }
        }
        public override string ToString()
        {
            string theString = "";
            theString += "{";
            for (int which=0; which <= m_IntegerArray.GetUpperBound(0); ++which)
            {
                if (which > 0)
                    theString += ",";
                theString += string.Format("[{0}]={1}", which, m_IntegerArray[which]);
            }
            theString += "}";         
            return (theString);
        }
    }
}
