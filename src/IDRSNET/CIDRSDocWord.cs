/*
 * Holds one word as an ordered list of text elements, plus its bounding rectangle and a word
 * format that carries paragraph tabulations. The full constructor and op_Assign fill a fresh list
 * with the given text element instances and build the rectangle and format as new objects, so the
 * list and those two objects are not shared with the source while the text elements are. Equals
 * checks the element counts, rectangle and format first, then compares elements by position
 * through CIDRSDocTextElement.Equals, which descends into each element's format and alternatives.
 */
using System;
using System.Collections.Generic;

namespace IDRSNET
{
    /// <summary>
    /// Word in the document.
    /// </summary>
    public class CIDRSDocWord
    {
        private int m_iTextElementCount;
        /// <summary>
        /// List of the caller's text element objects owned by this word; order matters, since
        /// Equals compares by position.
        /// </summary>
        private List<CIDRSDocTextElement> m_xTextElements;
        private CIDRSRect m_objCoordinates;
        private CIDRSDocWordFormat m_objFormat;
        
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="argTxtElements">Text elements contained in the word.</param>
        /// <param name="argRect">Top left bottom right coordinates of the word.</param>
        /// <param name="argFormat">Format of the word.</param>
        public CIDRSDocWord(IEnumerable<CIDRSDocTextElement> argTxtElements, CIDRSRect argRect, CIDRSDocWordFormat argFormat)
        {
            m_xTextElements = new List<CIDRSDocTextElement>();
            var iCount = 0;
            var xEnumerator = argTxtElements.GetEnumerator();
            // A single pass copies and counts; an empty sequence gives an empty word, and a null
            // one throws.
            if(xEnumerator.MoveNext())
            {
                do
                {
                    ++iCount;
                    m_xTextElements.Add(xEnumerator.Current);
                } while (xEnumerator.MoveNext());
            }
            m_iTextElementCount = iCount;
            // Copies the rectangle and the tabulation list into new objects; a null argRect or
            // argFormat throws, and the tabulation entries remain shared with argFormat.
            m_objCoordinates = new CIDRSRect(argRect.Top, argRect.Left, argRect.Bottom, argRect.Right);
            m_objFormat = new CIDRSDocWordFormat(argFormat.ParagraphTabulations);
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public CIDRSDocWord()
        {
            m_iTextElementCount = 0;
            m_xTextElements = new List<CIDRSDocTextElement>();
            m_objCoordinates = new CIDRSRect();
            m_objFormat = new CIDRSDocWordFormat();
        }

        /// <summary>
        /// Assignment Operator.
        /// </summary>
        /// <param name="argWordToAssign">Word to assign</param>
        /// <returns>The reference to this object</returns>
        public CIDRSDocWord op_Assign(CIDRSDocWord argWordToAssign)
        {
            // Reference check needed for self-assignment: without it the list would be replaced by
            // an empty one before the loop read from it, leaving the word with no text elements.
            if (this != argWordToAssign)
            {
                m_iTextElementCount = argWordToAssign.m_iTextElementCount;
                m_xTextElements = new List<CIDRSDocTextElement>();
                var xEnumerator = argWordToAssign.m_xTextElements.GetEnumerator();
                if (xEnumerator.MoveNext())
                {
                    do
                    {
                        m_xTextElements.Add(xEnumerator.Current);
                    } while (xEnumerator.MoveNext());
                }

                var xRect = argWordToAssign.m_objCoordinates;
                m_objCoordinates = new CIDRSRect(xRect.Top, xRect.Left, xRect.Bottom, xRect.Right);

                // The format is rebuilt from the source's tabulation list, so the two words get
                // separate format objects that hold the same tabulation instances.
                var xFormat = argWordToAssign.m_objFormat;
                m_objFormat = new CIDRSDocWordFormat(xFormat.ParagraphTabulations);
            }
            return this;
        }

        /// <summary>
        /// Comparison Operator
        /// </summary>
        /// <param name="argOther">Object to comare</param>
        /// <returns>Whether the objecy is equal to the current object or not</returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object argOther)
        {
            if (argOther == null)
            {
                return false;
            }
            else
            {
                if (GetType() != argOther.GetType())
                {
                    return false;
                }
                else
                {
                    var xOther = (CIDRSDocWord)argOther;
                    // Compares live list counts, so the walk below always covers every element of
                    // both lists. For example, words with elements [a, b] and [a', b'] are equal
                    // only if a equals a' and b equals b'; [a, b] against [b, a] fails unless the
                    // elements happen to match crosswise.
                    if ((m_xTextElements.Count == xOther.m_xTextElements.Count) &&
                        (m_objCoordinates.Equals(xOther.m_objCoordinates)) &&
                        (m_objFormat.Equals(xOther.m_objFormat)))
                    {
                        var xThisEnumerator = m_xTextElements.GetEnumerator();
                        var xOtherEnumerator = xOther.m_xTextElements.GetEnumerator();
                        while (xThisEnumerator.MoveNext() && xOtherEnumerator.MoveNext())
                        {
                            var thisText = xThisEnumerator.Current;
                            var otherText = xOtherEnumerator.Current;
                            if (!(thisText.Equals(otherText)))
                            {
                                return false;
                            }
                        }     
                        return true;
                    }
                }
            }
            
            return false;
        }

        /// <summary>
        /// Number of text elements contained in the word.
        /// </summary>
        public int TextElementCount
        {
            get
            {
                // Reads the list's live Count, so it follows elements added or removed through
                // TextElements.
                return m_xTextElements.Count;
            }
        }
        /// <summary>
        /// Text elements contained in the word.
        /// </summary>
        public IList<CIDRSDocTextElement> TextElements
        {
            get
            {
                // Returns the owned list itself, not a copy; changes made through it alter this
                // word and its Equals result.
                return m_xTextElements;
            }
        }
        /// <summary>
        /// Top left bottom right coordinates of the word.
        /// </summary>
        public CIDRSRect Coordinates
        {
            get
            {
                return m_objCoordinates;
            }
        }
        /// <summary>
        /// Format of the word.
        /// </summary>
        public CIDRSDocWordFormat WordFormat
        {
            get
            {
                return m_objFormat;
            }
        }
        
        /// <summary>
        /// Initialize the format information.
        /// </summary>
        private void Init()
        {
           // Sets the same empty state as the default constructor.
           m_iTextElementCount = 0;
           m_xTextElements = new List<CIDRSDocTextElement>();
           m_objCoordinates = new CIDRSRect();
           m_objFormat = new CIDRSDocWordFormat();
        }
    }
}
