/*
 * Describes how a text zone is laid out: a text direction and an ordered list of
 * CIDRSDocFlowingParagraphFormat objects, with their count recorded when the list is filled. The
 * constructor and op_Assign copy the given format references into a fresh list. Equals checks
 * count and direction before comparing each flowing paragraph format in order, and that comparison
 * descends into paragraphs and lines. CIDRSDocZoneText builds a new instance from another's
 * direction and list whenever it is constructed or assigned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace IDRSNET
{
    public class CIDRSDocZoneTextFormat
    {

        // Size information for a text zone.

        private eTextDirection m_tdTextDirection;
        /// <summary>
        /// Holds the caller's flowing paragraph format objects themselves, not copies.
        /// </summary>
        private List<CIDRSDocFlowingParagraphFormat> m_xFlowingParagraphs;
        private int m_iFlowingParagraphCount;

        public CIDRSDocZoneTextFormat(eTextDirection tdTxtDirection, IEnumerable<CIDRSDocFlowingParagraphFormat> argFormats)
        {
            m_tdTextDirection = tdTxtDirection;
            m_xFlowingParagraphs = new List<CIDRSDocFlowingParagraphFormat>();
            int iLength = 0;
            // The formats are enumerated once; a null argFormats throws NullReferenceException at
            // GetEnumerator.
            var argFormatEnumerator = argFormats.GetEnumerator();
            if (argFormatEnumerator.MoveNext())
            {
                do
                {
                    ++iLength ;
                   
                    m_xFlowingParagraphs.Add(argFormatEnumerator.Current);

                } while (argFormatEnumerator.MoveNext());
            }
            // FlowingParagraphCount and Equals use this recorded value rather than the list's
            // Count.
            m_iFlowingParagraphCount = iLength;

        }

        /// <summary>
        /// Builds an empty format with direction Unknown; FlowingParagraphs is an empty list, not
        /// null.
        /// </summary>
        public CIDRSDocZoneTextFormat()
        {
            m_tdTextDirection = eTextDirection.Unknown;
            m_xFlowingParagraphs = new List<CIDRSDocFlowingParagraphFormat>();
            m_iFlowingParagraphCount = 0;

        }

        

        /// <summary>
        /// Copies direction, count and format references into a fresh list and returns this.
        /// Nothing is copied when the source already Equals this format. A null source throws
        /// NullReferenceException when its fields are read.
        /// </summary>
        public CIDRSDocZoneTextFormat op_Assign(CIDRSDocZoneTextFormat argFormatToAssign)
		{
		    // vérification de l'auto-affectation
		    if (!this.Equals(argFormatToAssign))
		    {
				m_tdTextDirection = argFormatToAssign.m_tdTextDirection;
				m_iFlowingParagraphCount = argFormatToAssign.m_iFlowingParagraphCount;
				m_xFlowingParagraphs = new List<CIDRSDocFlowingParagraphFormat>();

				var enumerator = argFormatToAssign.m_xFlowingParagraphs.GetEnumerator();
				if(enumerator.MoveNext())
				{
					do
					{
                        m_xFlowingParagraphs.Add(enumerator.Current);
						
					}while(enumerator.MoveNext());
				}

			}
			// on renvoie une référence à l'objet courant
			return this;

		}
		/// <summary>
		/// Equality operator
		/// </summary>
		/// <param name="argOther"></param>
		/// <returns></returns>
		[return:MarshalAs(UnmanagedType.U1)]
        public override bool Equals( Object argOther) /* override */
        {
            // on compare le type de l'objet courant avec celui de l'objet envoyé.
            if(!Object.Equals(null, argOther) && this.GetType().Equals(argOther.GetType()) )
            {
                CIDRSDocZoneTextFormat other = (CIDRSDocZoneTextFormat)argOther;
                // Example: two formats with direction Unknown and 2 flowing paragraphs each reach
                // the pairwise loop. The same count with different directions returns false
                // without comparing any paragraph.
                Boolean bEqual = this.m_iFlowingParagraphCount== other.m_iFlowingParagraphCount && this.m_tdTextDirection == other.m_tdTextDirection? true: false;
            	var thisEnum = this.m_xFlowingParagraphs.GetEnumerator();
            	var otherEnum = other.m_xFlowingParagraphs.GetEnumerator();
            	if(bEqual)
            	{
            		while(thisEnum.MoveNext() && otherEnum.MoveNext())
            		{
            			var para1 = thisEnum.Current;
            			var para2 = otherEnum.Current;
            			if (!para1.Equals(para2))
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

        // property m_tdTextDirection
        public eTextDirection TextDirection { get { return m_tdTextDirection; } }
        // property m_xFlowingParagraphs
        public IList<CIDRSDocFlowingParagraphFormat> FlowingParagraphs { get { return m_xFlowingParagraphs; } }
        // property m_iFlowingParagraphCount
        public int FlowingParagraphCount { get { return m_iFlowingParagraphCount; } }

        private void Init()
		{
			m_tdTextDirection = eTextDirection.Unknown;
			m_xFlowingParagraphs = new List<CIDRSDocFlowingParagraphFormat>();
			m_iFlowingParagraphCount = 0;
		}
    }
}
