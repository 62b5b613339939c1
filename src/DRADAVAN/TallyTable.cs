//=============================================================================
// Program:             TallyTable.cs                                         //
//=============================================================================

using System;
using System.Collections;
using System.Collections.Generic;

namespace DRADAVAN
{
    /// <summary>
    /// A TimeSpan total paired with a count of how many items have been merged into it.
    /// </summary>
    public class TallyItem
    {
        public TimeSpan Span
        {
            get { return m_TimeSpan; }
            set { m_TimeSpan = value; }
        }

        public int Count
        {
            get { return m_Count; }
            set { m_Count = value; }
        }

        // private
        private TimeSpan m_TimeSpan;
        private int m_Count;
        
        //===================
        // Timing Constructor
        //===================
        public TallyItem(TimeSpan theTimespan = new TimeSpan(), int theCount = 1)
        {
            // With the default arguments a new item holds a zero span and a count of 1, standing
            // for one occurrence.
            m_TimeSpan = theTimespan;
            m_Count = theCount;
        }

        //==============
        // Timing Add()
        //==============
        public void Add(TallyItem theTallyItem)
        {
            // Spans add, but the count rises by one per call whatever the other item's Count is:
            // merging (30 min, 5) into (2 h, 1) gives (2 h 30 min, 2).
            m_TimeSpan += theTallyItem.m_TimeSpan;
            m_Count += 1;
        }

        //==================
        // Timing ToString()
        //==================
        public override string ToString()
        {
            // TotalHours is fractional, so a span of 90 minutes shows as Span=1.5.
            string temp = String.Format("Span={0}, Count={1}", m_TimeSpan.TotalHours, m_Count);
            return temp;
        }

    }   // Class TallyItem

    /// <summary>
    /// A string-keyed table of TallyItem objects stored in DictionaryBase's Hashtable; key lookups
    /// are case-sensitive and Keys has no defined order.
    /// </summary>
    public class TallyTable : DictionaryBase 
    {
        public TallyTable()
        {
        }

        public TallyItem this[string theKey]
        {
            get
            {
                // A missing key returns null rather than throwing.
                return ((TallyItem)Dictionary[theKey]);
            }
            set
            {
                Dictionary[theKey] = value;
            }
        }

        public ICollection Keys
        {
            get { return (Dictionary.Keys); }
        }

        public void Add(string theKey, TallyItem theTallyItem)
        {
            // Add throws ArgumentException on a duplicate key; AddTally is the method that merges
            // into an existing entry instead.
            Dictionary.Add(theKey, theTallyItem);
        }

        public void Remove(string theKey)
        {
            Dictionary.Remove(theKey);
        }

        public void AddTally(string theKey, TallyItem theTallyItem)
        {
            // determine if key is in the table
            if (Dictionary.Contains(theKey))
            {
                // increment count
                   TallyItem tallyItem = (TallyItem)Dictionary[theKey];
                   tallyItem.Add(theTallyItem);
            }
            else
            {
                // create new entry
                TallyItem tallyItem = new TallyItem(theTallyItem.Span, theTallyItem.Count);
                // A new key stores a copy of the incoming item, so later changes to the caller's
                // object do not affect the table; this first entry keeps the caller's Count, while
                // each later merge adds only one.
                Add(theKey, tallyItem);
            }
        }

     }   // TallyTable
}
