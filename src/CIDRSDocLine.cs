/*
 * Holds one text line: its words, its bounding rectangle and its baseline value. Constructors and
 * op_Assign copy the words into a list owned by the line while sharing the word objects, rebuild
 * the rectangle, and record the word count separately. Equals compares count, baseline and
 * rectangle, then the words pair by pair; CIDRSDocCell.Equals calls it for each pair of lines.
 */
namespace IDRSNET
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public class CIDRSDocLine
    {
        private List<CIDRSDocWord> m_xWords;
        /// <summary>
        /// Set only when the list is filled; changes made through Words do not update it.
        /// </summary>
        private int m_iWordCount;
        private CIDRSRect m_objCoordinates;
        private int m_iBaseline;

        public CIDRSDocLine(
            IEnumerable<CIDRSDocWord> argWords,
            CIDRSRect argRect,
            int iBaseline)
        {
            m_xWords = new List<CIDRSDocWord>();
            // A null argWords throws NullReferenceException here; an empty sequence yields zero
            // words and a count of 0.
            var wordEnumerator = argWords.GetEnumerator();
            var wordCount = 0;
            if (wordEnumerator.MoveNext())
            {
                do
                {
                    ++wordCount;
                    m_xWords.Add(wordEnumerator.Current);
                }
                while (wordEnumerator.MoveNext());
            }

            m_iWordCount = wordCount;
            // Own copy of the rectangle; argRect must be non-null.
            m_objCoordinates = new CIDRSRect(argRect.Top, argRect.Left, argRect.Bottom, argRect.Right);
            m_iBaseline = iBaseline;
        }



        public CIDRSDocLine()
        {
            m_xWords = new List<CIDRSDocWord>();
            m_iWordCount = 0;
            m_objCoordinates = new CIDRSRect();
            m_iBaseline = 0;
        }



        [SpecialName]
        public CIDRSDocLine op_Assign(CIDRSDocLine argLineToAssign)
        {
            // Without this check, assigning a line to itself would replace m_xWords with an empty
            // list and then copy from that same empty list, losing every word while keeping the
            // old count.
            if ((Object)this != (Object)argLineToAssign)
            {
                m_iWordCount = argLineToAssign.m_iWordCount;
                m_xWords = new List<CIDRSDocWord>();
                {
                    var wordEnumerator = argLineToAssign.m_xWords.GetEnumerator();
                    if (wordEnumerator.MoveNext())
                    {
                        do
                        {
                            m_xWords.Add(wordEnumerator.Current);
                        }
                        while (wordEnumerator.MoveNext());
                    }
                }

                CIDRSRect rect = argLineToAssign.m_objCoordinates;
                m_objCoordinates = new CIDRSRect(rect.Top, rect.Left, rect.Bottom, rect.Right);
                m_iBaseline = argLineToAssign.m_iBaseline;
            }

            return this;
        }



        [return: MarshalAs(UnmanagedType.U1)]
        public override Boolean Equals(Object argOther)
        {
            if ((argOther != null) 
            && (GetType() == argOther.GetType()))
            {
                CIDRSDocLine otherLine = (CIDRSDocLine)argOther;
                // Scalar fields and the rectangle come first; the word walk runs only if they all
                // match.
                Boolean isEqual = (m_iWordCount == otherLine.m_iWordCount) 
                    && (m_iBaseline == otherLine.m_iBaseline) 
                    && m_objCoordinates.Equals(otherLine.m_objCoordinates);
                var ownWords = m_xWords.GetEnumerator();
                var otherWords = otherLine.m_xWords.GetEnumerator();
                // Stops at the first unequal word or when either list ends. Example: lines holding
                // words A, B and A, C fail on the second pair.
                if (isEqual)
                {
                    do
                    {
                        if (!ownWords.MoveNext() || !otherWords.MoveNext())
                        {
                            break;
                        }
                        CIDRSDocWord otherWord = otherWords.Current;
                        CIDRSDocWord ownWord = ownWords.Current;
                        isEqual = isEqual && ownWord.Equals(otherWord);
                    }
                    while (isEqual);
                }

                return isEqual;
            }

            return false;
        }



        /// <summary>
        /// Live list, not a copy: edits through it affect this line and its Equals result.
        /// </summary>
        public IList<CIDRSDocWord> Words
        {
            get
            {
                return m_xWords;
            }
        }



        public Int32 WordCount
        {
            get
            {
                return m_iWordCount;
            }
        }



        public CIDRSRect Coordinates
        {
            get
            {
                return m_objCoordinates;
            }
        }



        public Int32 Baseline
        {
            get
            {
                return m_iBaseline;
            }
        }



        /// <summary>
        /// Same reset as the default constructor performs inline.
        /// </summary>
        private void Init()
        {
            m_xWords = new List<CIDRSDocWord>();
            m_iWordCount = 0;
            m_objCoordinates = new CIDRSRect();
            m_iBaseline = 0;
        }
    }
}
