/*
 * Holds the ordered paragraph tabulations attached to a word; each tabulation carries a stop
 * value, a reserved value, an alignment and a leader. The constructors and op_Assign copy the
 * tabulations into a fresh list owned by this object while keeping the same tabulation instances,
 * and record their number once in a separate count. Equals compares that count and then each pair
 * of tabulations by position through CIDRSDocParagraphTabulation.Equals, which also compares the
 * reserved field.
 */
using System;
using System.Collections.Generic;

namespace IDRSNET
{
    /// <summary>
    /// Word Format.
    /// </summary>
    public class CIDRSDocWordFormat
    {
        /// <summary>
        /// Set when the list is filled; ParagraphTabulationCount and Equals use this value rather
        /// than the list's Count, so it does not follow changes made through ParagraphTabulations.
        /// </summary>
        private int m_iParagraphTabulationCount;
        private List<CIDRSDocParagraphTabulation> m_xParagraphTabulations = null;
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="argxParaTabs">Paragraph tabulations</param>
        public CIDRSDocWordFormat(IEnumerable<CIDRSDocParagraphTabulation> argxParaTabs)
        {
            m_xParagraphTabulations = new List<CIDRSDocParagraphTabulation>();
            var iCount = 0;
            var xEnumerator = argxParaTabs.GetEnumerator();
            // Copies and counts in one pass. For example, tabulations with stop values 0, 1250 and
            // 3000 (hundredths of a millimetre, so 0, 12.5 and 30 mm) are kept in that order with
            // a count of 3; an empty sequence gives 0, and a null one throws.
            if (xEnumerator.MoveNext())
            {
                do
                {
                    ++iCount;
                    m_xParagraphTabulations.Add(xEnumerator.Current);
                } while (xEnumerator.MoveNext());
            }
            m_iParagraphTabulationCount = iCount;
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public CIDRSDocWordFormat()
        {
            m_iParagraphTabulationCount = 0;
            m_xParagraphTabulations = new List<CIDRSDocParagraphTabulation>();
        }

        /// <summary>
        /// Assignment Operator.
        /// </summary>
        /// <param name="argWordFormatToAssign">Format to assign</param>
        /// <returns>The reference to this object</returns>
        public CIDRSDocWordFormat op_Assign(CIDRSDocWordFormat argWordFormatToAssign)
        {
            // Reference check needed for self-assignment: without it the new empty list would be
            // enumerated as the source, dropping every tabulation while the count stayed
            // unchanged.
            if (this != argWordFormatToAssign)
            {
                m_iParagraphTabulationCount = argWordFormatToAssign.m_iParagraphTabulationCount;
                m_xParagraphTabulations = new List<CIDRSDocParagraphTabulation>();
                var xEnumerator = argWordFormatToAssign.m_xParagraphTabulations.GetEnumerator();
                if (xEnumerator.MoveNext())
                {
                    do
                    {
                        m_xParagraphTabulations.Add(xEnumerator.Current);
                    } while (xEnumerator.MoveNext());
                }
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
                    var xOther = (CIDRSDocWordFormat)argOther;
                    // Unequal counts end the comparison before any tabulation is examined.
                    if (this.m_iParagraphTabulationCount != xOther.m_iParagraphTabulationCount)
                    {
                        return false;
                    }
                    else
                    {
                        var xThisEnumerator = this.m_xParagraphTabulations.GetEnumerator();
                        var xOtherEnumerator = xOther.m_xParagraphTabulations.GetEnumerator();
                        var bEquals = true;
                        // Stops at the first differing pair. For example, [(500, 0, align 0,
                        // leader 0)] against [(500, 0, align 2, leader 0)] has equal counts, but
                        // the first pair differs in alignment, so bEquals becomes false.
                        while (xThisEnumerator.MoveNext() && xOtherEnumerator.MoveNext())
                        {
                            var thisTabs = xThisEnumerator.Current;
                            var otherTabs = xOtherEnumerator.Current;
                            if (!(thisTabs.Equals(otherTabs)))
                            {
                                bEquals = false;
                                break;
                            }
                        }
                        return bEquals;
                    }
                }
            }
        }

        /// <summary>
        /// Paragraph tabulations
        /// </summary>
        public int ParagraphTabulationCount
        {
            get
            {
                // Returns the stored count, unlike CIDRSDocWord.TextElementCount, which reads the
                // live list.
                return m_iParagraphTabulationCount;
            }
        }
        /// <summary>
        /// Paragraph Tabulations
        /// </summary>
        public IList<CIDRSDocParagraphTabulation> ParagraphTabulations
        {
            get
            {
                // Returns the owned list itself, not a copy.
                return m_xParagraphTabulations;
            }
        }

        /// <summary>
        /// Initialize the format information.
        /// </summary>
        private void Init()
        {
           // Sets the same empty state as the default constructor.
           m_iParagraphTabulationCount = 0;
           m_xParagraphTabulations = new List<CIDRSDocParagraphTabulation>();
        }

    }
}
