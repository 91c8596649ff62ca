/*
 * Represents a recognized text zone: its lines in order, plus a CIDRSDocZoneTextFormat giving the
 * text direction and the flowing paragraph formats. Construction and op_Assign put the given line
 * references into a fresh list and build a new format from the source's direction and flowing
 * paragraph list. Equals compares recorded line counts and formats, then compares the lines
 * pairwise in order. The format comparison itself descends through flowing paragraphs, paragraphs
 * and lines.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace IDRSNET
{
    public class CIDRSDocZoneText
    {


        // Size information for a text zone.

        private int m_iLineCount;
        private List<CIDRSDocLine> m_xLines;
        private CIDRSDocZoneTextFormat m_objFormat;

        public CIDRSDocZoneText( IEnumerable<CIDRSDocLine> argLines, CIDRSDocZoneTextFormat argFormat )
        {
            m_xLines = new List<CIDRSDocLine>();
            int iLength = 0;
            // The lines are enumerated once; a null argLines throws NullReferenceException at
            // GetEnumerator.
            var linesEnum = argLines.GetEnumerator();
            if(linesEnum.MoveNext())
            {
                do
                {
                    ++iLength;
                    m_xLines.Add(linesEnum.Current);
                    
                }while(linesEnum.MoveNext());
            }
            // LineCount and Equals read this recorded value, not the list's Count.
            m_iLineCount = iLength;
            // A new format object is built, and it fills its own list from
            // argFormat.FlowingParagraphs. The flowing paragraph objects are shared, not copied.
            m_objFormat = new CIDRSDocZoneTextFormat(argFormat.TextDirection, argFormat.FlowingParagraphs);
        }

        /// <summary>
        /// Builds an empty zone whose format has direction Unknown and no flowing paragraphs.
        /// </summary>
        public CIDRSDocZoneText()
        {
            m_iLineCount = 0;
            m_xLines = new List<CIDRSDocLine>();
            m_objFormat = new CIDRSDocZoneTextFormat();
        }


        	/// <summary>
        	/// Copies another zone's lines and format into this one and returns this. Nothing is
        	/// copied when the source already Equals this zone. A null source throws
        	/// NullReferenceException when its fields are read.
        	/// </summary>
        	public CIDRSDocZoneText op_Assign(CIDRSDocZoneText argTxtZoneToAssign)
		{
		    // vérification de l'auto-affectation
		    if (!this.Equals(argTxtZoneToAssign))
		    {
				m_iLineCount = argTxtZoneToAssign.m_iLineCount;
				m_xLines = new List<CIDRSDocLine>();

				var enumerator = argTxtZoneToAssign.m_xLines.GetEnumerator();
				if(enumerator.MoveNext())
				{
					do
					{
                        m_xLines.Add(enumerator.Current);
						
					}while(enumerator.MoveNext());
				}
                CIDRSDocZoneTextFormat xTextFormat = argTxtZoneToAssign.m_objFormat;
                m_objFormat = new CIDRSDocZoneTextFormat(xTextFormat.TextDirection, xTextFormat.FlowingParagraphs);



			}
			// on renvoie une référence à l'objet courant
			return this;

		}
		/// <summary>
		/// Operator ==
		/// </summary>
		/// <param name="argOther"></param>
		/// <returns></returns>
		[return:MarshalAs(UnmanagedType.U1)]
        public override bool Equals( Object argOther) /* override */
        {
            // on compare le type de zone courante (texte) avec celui de l'objet envoyé.
            if(!Object.Equals(null, argOther) && this.GetType().Equals(argOther.GetType()) )
            {
                CIDRSDocZoneText other = (CIDRSDocZoneText)argOther;
                // on compare les zones textes grâce à l'opérateur ==.
                Boolean bEqual = this.m_iLineCount== other.m_iLineCount && this.m_objFormat.Equals(other.m_objFormat) ? true: false;
                // The && above tests the line count first, so a count mismatch skips the format's
                // Equals, which walks every flowing paragraph, paragraph and line. The zone's own
                // lines are compared only after both checks pass.
                if(bEqual)
                {
                	var thisEnum = this.m_xLines.GetEnumerator();
                	var otherEnum = other.m_xLines.GetEnumerator();
                	while(thisEnum.MoveNext() && otherEnum.MoveNext())
                	{
                		var line1 = thisEnum.Current;
                		var line2 = otherEnum.Current;
                		if(!line1.Equals(line2))
                		{
                			bEqual = false;
                			break;
                		}
                	}
                }
		       	return bEqual;
            } 
            return false;

		}
        // property m_iLineCount
        public int LineCount { get { return m_iLineCount; } }

        // property m_xLines
        public IList<CIDRSDocLine> Lines { get { return m_xLines; } }

        // property m_objFormat
        public CIDRSDocZoneTextFormat ZoneTextFormat { get { return m_objFormat; } }

        private void Init()
		{
			m_iLineCount = 0;
			m_xLines = new List<CIDRSDocLine>();
			m_objFormat = new CIDRSDocZoneTextFormat();
		}
    }
}
