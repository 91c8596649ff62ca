/*
 * Holds one recognized paragraph as an ordered list of CIDRSDocLine objects plus its bounding
 * rectangle and paragraph style. Construction and op_Assign put the supplied line references into
 * a fresh list and rebuild the rectangle and style from their parts. Equals checks line count,
 * rectangle and style before comparing lines pairwise in order. LineCount reads the live list.
 * CIDRSDocFlowingParagraphFormat.Equals calls this Equals for each paragraph, so a difference in
 * any line makes the containing formats unequal.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace IDRSNET
{
    public class CIDRSDocParagraph
    {
        // Size information recognized document paragraph.

        private List<CIDRSDocLine> m_xLines;
        private int m_iLineCount;
        private CIDRSRect m_objCoordinates;
        private CIDRSDocParagraphStyle m_objParagraphStyle;

        // constructor
        public CIDRSDocParagraph( IEnumerable<CIDRSDocLine> argLines, CIDRSRect argRect, CIDRSDocParagraphStyle argStyle)
        {
            m_xLines = new List<CIDRSDocLine>();
            // argLines is enumerated exactly once; a null argLines throws NullReferenceException
            // here.
            var argLinesEnumerator = argLines.GetEnumerator();
            int iLength = 0;
            if (argLinesEnumerator.MoveNext())
            {
                do
                {
                    ++iLength;
                    // The list holds the caller's line objects themselves, not copies.
                    m_xLines.Add(argLinesEnumerator.Current);

                } while (argLinesEnumerator.MoveNext());
            }
            m_iLineCount = iLength;
            m_objCoordinates = new CIDRSRect( argRect.Top, argRect.Left, argRect.Bottom, argRect.Right);
            // The style is rebuilt from its twelve properties in constructor order. A property
            // added to CIDRSDocParagraphStyle is carried over only if it is also passed here, in
            // op_Assign, and in the matching calls in CIDRSDocFlowingParagraphFormat.
            m_objParagraphStyle = new CIDRSDocParagraphStyle(  argStyle.Align,  argStyle.TopMargin,  argStyle.LeftMargin,  argStyle.RightMargin,  argStyle.BottomMargin,  argStyle.DocLineHeight,  argStyle.Font,  argStyle.FontDropCap,  argStyle.ForegroundColor,  argStyle.BackgroundColor,  argStyle.FirstDocLineIndent,  argStyle.ParagraphTabulations);
        }

        /// <summary>
        /// Builds an empty paragraph. Init supplies a default rectangle and style, so Coordinates
        /// and ParagraphStyle are not null afterwards.
        /// </summary>
        public CIDRSDocParagraph()
        {
            m_xLines = new List<CIDRSDocLine>();
            m_iLineCount = 0;
            this.Init();
        }

        /// <summary>
        /// Copies another paragraph into this one and returns this. Nothing is copied when the
        /// source already Equals this paragraph. A null source throws NullReferenceException when
        /// its fields are read.
        /// </summary>
        public CIDRSDocParagraph op_Assign( CIDRSDocParagraph argParaToAssign)
        {
            // vérification de l'auto-affectation

            if (!this.Equals(argParaToAssign))
            {
                m_iLineCount = argParaToAssign.m_iLineCount;
                // A fresh list, so later adds or removes through Lines on either paragraph leave
                // the other unchanged, while the line objects remain shared.
                m_xLines = new List<CIDRSDocLine>();

                var enumerator = argParaToAssign.m_xLines.GetEnumerator();
                if (enumerator.MoveNext())
                {
                    do
                    {
                        m_xLines.Add(enumerator.Current);


                    } while (enumerator.MoveNext());
                }
                CIDRSRect xrect  = argParaToAssign.m_objCoordinates;
                m_objCoordinates = new CIDRSRect( xrect.Top, xrect.Left, xrect.Bottom, xrect.Right);

                CIDRSDocParagraphStyle xstyle =  argParaToAssign.m_objParagraphStyle;
                m_objParagraphStyle = new CIDRSDocParagraphStyle( xstyle.Align, xstyle.TopMargin, xstyle.LeftMargin, xstyle.RightMargin, xstyle.BottomMargin, xstyle.DocLineHeight, xstyle.Font, xstyle.FontDropCap, xstyle.ForegroundColor, xstyle.BackgroundColor, xstyle.FirstDocLineIndent, xstyle.ParagraphTabulations);



            }
            // on renvoie une référence à l'objet courant
            return this;
        }
        /// <summary>
        /// Example: lines [L1, L2] against [L1, L3] with the same rectangle and style set bEqual to
        /// true after the first checks. The second pair then fails and the result is false. Counts
        /// come from the lists themselves, so the loop ends on both together.
        /// </summary>
        [return:MarshalAs(UnmanagedType.U1)]
        public override bool Equals( Object argOther) /* override */
        {
            // on compare le type de l'objet courant avec celui de l'objet envoyé.
            if (!Object.Equals(null, argOther) && this.GetType().Equals(argOther.GetType()))
            {
                CIDRSDocParagraph other = (CIDRSDocParagraph)argOther;
                Boolean bEqual = false;


                if (this.m_xLines.Count == other.m_xLines.Count && this.m_objCoordinates.Equals(other.m_objCoordinates) && this.m_objParagraphStyle.Equals(other.m_objParagraphStyle))
                {
                    bEqual = true;
                }
                if (bEqual)
                {
                    var enumerator1 = this.m_xLines.GetEnumerator();
                    var enumerator2 = other.m_xLines.GetEnumerator();
                    while (enumerator1.MoveNext() && enumerator2.MoveNext())
                    {
                        var line1 = enumerator1.Current;
                        var line2 = enumerator2.Current;
                        if (!line1.Equals(line2))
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

        // property Lines
        public IList<CIDRSDocLine> Lines { get { return m_xLines; } }

        // property m_xLines.Count
        public int LineCount { get { return m_xLines.Count; } }

        // property Coordinates
        public CIDRSRect Coordinates { get { return m_objCoordinates; } }

        // property ParagraphStyle
        public CIDRSDocParagraphStyle ParagraphStyle { get { return m_objParagraphStyle; } }


        /// <summary>
        /// Resets the list and count and creates a default rectangle and style; called by the
        /// parameterless constructor.
        /// </summary>
        private void Init()
        {
            m_xLines = new List<CIDRSDocLine>();
            m_iLineCount = 0;
            m_objCoordinates = new CIDRSRect();
            m_objParagraphStyle = new CIDRSDocParagraphStyle();
        }
    }
}
