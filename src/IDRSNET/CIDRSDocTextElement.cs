/*
 * Holds one recognized text element: its string, a confidence byte, a language, a bounding
 * rectangle, a format and a list of alternative readings. The full constructor and op_Assign both
 * build the rectangle and format as new objects from the source's values and fill a fresh
 * alternatives list, so this element never shares the rectangle, format or list object with its
 * source. The alternative objects themselves are the same instances as the source's. Equals
 * compares every scalar, then the format and rectangle through their own Equals, and finally the
 * alternatives pair by pair; CIDRSDocWord.Equals relies on this when it compares its elements.
 */
using System;
using System.Collections.Generic;

namespace IDRSNET
{
    /// <summary>
    /// Text element in a IDRS document.
    /// </summary>
    public class CIDRSDocTextElement
    {
        /// <summary>
        /// Text read for this element, compared by value in Equals; the default constructor leaves
        /// it as an empty string.
        /// </summary>
        private string m_strText;
        private byte m_bConfidenceLevel;
        /// <summary>
        /// Recorded when the alternatives are copied in and read by AlternativeSolutionCount and
        /// Equals. It is not recomputed from m_xAlternatives, so it reflects the list as it stood
        /// at construction or assignment.
        /// </summary>
        private int m_iAlternativeSolutionCount;
        /// <summary>
        /// List owned by this instance and created anew each time; its entries are the caller's
        /// alternative objects, not copies.
        /// </summary>
        private List<CIDRSDocTextElementAlternative> m_xAlternatives;
        private CIDRSRect m_objCoordinates;
        private Language m_lLanguage;
        private CIDRSDocTextElementFormat m_objFormat;
        
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="strText">Text of the text element.</param>  
        /// <param name="bConfidenceLevel">Recognition Confidence of the element.</param> 
        /// <param name="xAlternatives">Alternative solutions for possible misreads.</param>
        /// <param name="argCoordinates">Top left bottom right coordinates of the text element.</param>
        /// <param name="lLanguage">Language of the text element.</param>
        /// <param name="argFormat">Additional format information of the text element.</param>
        public CIDRSDocTextElement(string strText, byte bConfidenceLevel, IEnumerable<CIDRSDocTextElementAlternative> xAlternatives, CIDRSRect argCoordinates, Language lLanguage, CIDRSDocTextElementFormat argFormat)
        {
            m_strText = strText;
            m_bConfidenceLevel = bConfidenceLevel;
            // Builds a separate rectangle from the argument's four edges, so the element never
            // holds the caller's rectangle object; a null argCoordinates throws here.
            m_objCoordinates = new CIDRSRect(argCoordinates.Top, argCoordinates.Left, argCoordinates.Bottom, argCoordinates.Right);
            m_lLanguage = lLanguage;
            // Rebuilds the format through its full constructor, which in turn creates new font and
            // color objects and a new rectangle list; a null argFormat throws.
            m_objFormat = new CIDRSDocTextElementFormat(argFormat.IsUnderLined, argFormat.IsBold, argFormat.IsItalic, argFormat.IsFixedFont, argFormat.IsDropCapital, argFormat.IsSupscript, argFormat.IsSubscript, argFormat.IsUnderlineStart, argFormat.IsUnderlineEnd, argFormat.TextDirection, argFormat.Font, argFormat.ForegroundColor, argFormat.BackgroundColor, argFormat.BaseLine, argFormat.BlobCleanupRectangles);

            m_xAlternatives = new List<CIDRSDocTextElementAlternative>();
            var iCount = 0;
            // Counts while copying, so the enumerable is walked once. For example, three
            // alternatives give a count of 3 in the same order; an empty sequence leaves an empty
            // list and a count of 0, and a null one throws.
            var xEnumerator = xAlternatives.GetEnumerator();
            if (xEnumerator.MoveNext())
            {
                do
                {
                    m_xAlternatives.Add(xEnumerator.Current);
                    ++iCount;
                } while (xEnumerator.MoveNext());
            }
            m_iAlternativeSolutionCount = iCount;
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public CIDRSDocTextElement()
        {
            // Delegates to Init for the default state: empty text, English, a default rectangle
            // and format, and no alternatives.
            Init();
        }

        /// <summary>
        /// Assignment Operator.
        /// </summary>
        /// <param name="argTxtEleToAssign">The text element to assign</param>
        /// <returns>The reference to this object</returns>
        public CIDRSDocTextElement op_Assign(CIDRSDocTextElement argTxtEleToAssign)
        {
            // Reference check needed for self-assignment: without it m_xAlternatives would be
            // replaced by an empty list before the source's list, now that same empty list, is
            // enumerated. The element would end with no alternatives while the count still held
            // the old number.
            if (this != argTxtEleToAssign)
            {
                m_strText = argTxtEleToAssign.m_strText;
                m_bConfidenceLevel = argTxtEleToAssign.m_bConfidenceLevel;
                m_iAlternativeSolutionCount = argTxtEleToAssign.m_iAlternativeSolutionCount;
                m_lLanguage = argTxtEleToAssign.m_lLanguage;
                var xFormat = argTxtEleToAssign.m_objFormat;
                // New format and rectangle objects are built from the source's values, as the full
                // constructor does, so the two elements do not share them.
                m_objFormat = new CIDRSDocTextElementFormat(xFormat.IsUnderLined, xFormat.IsBold, xFormat.IsItalic, xFormat.IsFixedFont, xFormat.IsDropCapital, xFormat.IsSupscript, xFormat.IsSubscript, xFormat.IsUnderlineStart, xFormat.IsUnderlineEnd, xFormat.TextDirection, xFormat.Font, xFormat.ForegroundColor, xFormat.BackgroundColor, xFormat.BaseLine, xFormat.BlobCleanupRectangles);
                var xRect = argTxtEleToAssign.m_objCoordinates;
                m_objCoordinates = new CIDRSRect(xRect.Top, xRect.Left, xRect.Bottom, xRect.Right);

                // The list is new but filled with the source's alternative instances, so both
                // elements then refer to the same alternative objects.
                m_xAlternatives = new List<CIDRSDocTextElementAlternative>();
                var xEnumerator = argTxtEleToAssign.m_xAlternatives.GetEnumerator();
                if (xEnumerator.MoveNext())
                {
                    do
                    {
                        m_xAlternatives.Add(xEnumerator.Current);
                    } while (xEnumerator.MoveNext());
                }
            }
            return this;
        }

        /// <summary>
        /// Comparison operator.
        /// </summary>
        /// <param name="argOther">The object to compare</param>
        /// <returns>Whether the two objects are equal or not</returns>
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
                    var xOther = (CIDRSDocTextElement)argOther;
                    // The text test uses string ==, which compares characters rather than
                    // references; format and coordinates are compared through their own Equals.
                    if ((m_strText == xOther.m_strText) &&
                       (m_bConfidenceLevel == xOther.m_bConfidenceLevel) &&
                       (m_iAlternativeSolutionCount == xOther.m_iAlternativeSolutionCount) &&
                       (m_lLanguage == xOther.m_lLanguage) &&
                       (m_objFormat.Equals(xOther.m_objFormat)) &&
                       (m_objCoordinates.Equals(xOther.m_objCoordinates)))
                    {
                        // Walks both lists in step and stops as soon as either runs out, so lists
                        // of different lengths are told apart only by the stored counts checked
                        // above. For example, [("cl",80)] against [("cl",80)] passes, while
                        // [("cl",80)] against [("d",80)] returns false at the first pair.
                        var xThisEnumerator = m_xAlternatives.GetEnumerator();
                        var xOtherEnumerator = xOther.m_xAlternatives.GetEnumerator();
                        while (xThisEnumerator.MoveNext() && xOtherEnumerator.MoveNext())
                        {
                            var thisAlternative = xThisEnumerator.Current;
                            var otherAlternative = xOtherEnumerator.Current;
                            if (!(thisAlternative.Equals(otherAlternative)))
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
        /// Text of the text element.
        /// </summary>
        public string Text
        {
            get
            {
                return m_strText;
            }
        }
        /// <summary>
        /// Recognition Confidence of the text element.
        /// </summary>
        public byte ConfidenceLevel
        {
            get
            {
                return m_bConfidenceLevel;
            }
        }
        /// <summary>
        /// Number of alternative solutions for possible misreads.
        /// </summary>
        public int AlternativeSolutionCount
        {
            get
            {
                return m_iAlternativeSolutionCount;
            }
        }
        /// <summary>
        /// Alternative solutions for possible misreads.
        /// </summary>
        public IList<CIDRSDocTextElementAlternative> Alternatives
        {
            get
            {
                // Returns the owned list itself, not a copy, so additions or removals made through
                // it change this element and what Equals compares, but not
                // AlternativeSolutionCount.
                return m_xAlternatives;
            }
        }
        /// <summary>
        /// Top left bottom right coordinates of the text element.
        /// </summary>
        public CIDRSRect Coordinates
        {
            get
            {
                return m_objCoordinates;
            }
        }
        /// <summary>
        /// Language of the text element.
        /// </summary>
        public Language IDRSLanguage
        {
            get
            {
                return m_lLanguage;
            }
        }
        /// <summary>
        /// Additional format information of the text element.
        /// </summary>
        public CIDRSDocTextElementFormat Format
        {
            get
            {
                return m_objFormat;
            }
        }
        
        /// <summary>
        /// Initialize the format information
        /// </summary>
        private void Init()
        {
           // Builds new empty rectangle, format and list objects, so a default element has no null
           // members for Equals or op_Assign to dereference.
           m_strText = "";
           m_bConfidenceLevel = 0;
           m_iAlternativeSolutionCount = 0;
           m_xAlternatives = new List<CIDRSDocTextElementAlternative>();
           m_objCoordinates = new CIDRSRect();
           m_lLanguage = Language.English;
           m_objFormat = new CIDRSDocTextElementFormat();
        }
    }
}
