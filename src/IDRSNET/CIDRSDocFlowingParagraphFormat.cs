/*
 * Holds one flowing block of recognized paragraphs with its bounding rectangle and paragraph
 * style. The constructor and op_Assign fill a fresh list with the given paragraph objects and
 * rebuild the rectangle and style from their parts. Equals compares counts, rectangle and style,
 * then each paragraph in order through CIDRSDocParagraph.Equals. The parameterless constructor
 * relies on Init for a default rectangle and style. The accessors hand out the internal list and
 * objects directly, so changes made through them are seen by this instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace IDRSNET
{
    public class CIDRSDocFlowingParagraphFormat
    {
        // Size information for the format of a document containing 
        // recognized text in different output formats.

        private List<CIDRSDocParagraph> m_xParagraphs;
        private int m_iParagraphCount;
        private CIDRSRect m_objCoordinates;
        private CIDRSDocParagraphStyle m_objParagraphStyle;



        // constructor
        public CIDRSDocFlowingParagraphFormat( IEnumerable<CIDRSDocParagraph> argParas, CIDRSRect argRect, CIDRSDocParagraphStyle argStyle)
        {
            m_xParagraphs = new List<CIDRSDocParagraph>();
            // argParas is enumerated exactly once, so a lazy query runs here; a null argParas
            // throws NullReferenceException at GetEnumerator.
            var argParasEnumerator = argParas.GetEnumerator();
            int iLength = 0;
            if (argParasEnumerator.MoveNext())
            {
                do
                {
                    ++iLength;
                    // The list stores the caller's CIDRSDocParagraph objects themselves, not
                    // copies, so they are shared with whoever built them.
                    m_xParagraphs.Add(argParasEnumerator.Current);

                } while (argParasEnumerator.MoveNext());
            }
            m_iParagraphCount = iLength;
            // Builds its own rectangle from argRect's four edges instead of keeping argRect; the
            // constructor takes them in the order Top, Left, Bottom, Right.
            m_objCoordinates = new  CIDRSRect( argRect.Top, argRect.Left, argRect.Bottom, argRect.Right);
            m_objParagraphStyle = new CIDRSDocParagraphStyle( argStyle.Align, argStyle.TopMargin, argStyle.LeftMargin, argStyle.RightMargin, argStyle.BottomMargin, argStyle.DocLineHeight, argStyle.Font, argStyle.FontDropCap, argStyle.ForegroundColor, argStyle.BackgroundColor, argStyle.FirstDocLineIndent, argStyle.ParagraphTabulations);
        }

        /// <summary>
        /// Builds an empty format. Init then supplies a default rectangle and style, so Coordinates
        /// and ParagraphStyle are not null after this constructor.
        /// </summary>
        public CIDRSDocFlowingParagraphFormat( )
        {
            m_xParagraphs = new List<CIDRSDocParagraph>();
            m_iParagraphCount = 0;
            this.Init();
        }

        /// <summary>
        /// Copies another format into this one and returns this. The guard uses Equals, so a source
        /// that is already value-equal leaves this instance's own list and objects untouched. A
        /// null source passes the guard and then throws NullReferenceException when its fields are
        /// read.
        /// </summary>
        public CIDRSDocFlowingParagraphFormat op_Assign( CIDRSDocFlowingParagraphFormat argFormatToAssign)
        {
            // vérification de l'auto-affectation

            if (!this.Equals(argFormatToAssign))
            {
                m_iParagraphCount = argFormatToAssign.m_iParagraphCount;
                // A new list is built, so later adds or removes through either Paragraphs list do
                // not affect the other, although the paragraph objects themselves stay shared.
                m_xParagraphs = new List<CIDRSDocParagraph>();

                var enumerator = argFormatToAssign.m_xParagraphs.GetEnumerator();
                if (enumerator.MoveNext())
                {
                    do
                    {
                        m_xParagraphs.Add(enumerator.Current);


                    } while (enumerator.MoveNext());
                }
                CIDRSRect xrect  = argFormatToAssign.m_objCoordinates;
                m_objCoordinates = new CIDRSRect( xrect.Top, xrect.Left, xrect.Bottom, xrect.Right);

                CIDRSDocParagraphStyle xstyle =  argFormatToAssign.m_objParagraphStyle;
                m_objParagraphStyle = new CIDRSDocParagraphStyle( xstyle.Align, xstyle.TopMargin, xstyle.LeftMargin, xstyle.RightMargin, xstyle.BottomMargin, xstyle.DocLineHeight, xstyle.Font, xstyle.FontDropCap, xstyle.ForegroundColor, xstyle.BackgroundColor, xstyle.FirstDocLineIndent, xstyle.ParagraphTabulations);



            }
            // on renvoie une référence à l'objet courant
            return this;
        }
       /// <summary>
       /// Value equality, also used as the op_Assign guard. Example: two formats with the same
       /// rectangle and style but paragraphs A, B versus B, A are unequal, because paragraphs are
       /// compared pairwise in list order. MarshalAs returns the bool as one byte to unmanaged
       /// callers.
       /// </summary>
       [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals( Object argOther) /* override */
        {
            // on compare le type de l'objet courant avec celui de l'objet envoyé.
            if (!Object.Equals(null, argOther) && this.GetType().Equals(argOther.GetType()))
            {
                CIDRSDocFlowingParagraphFormat other = ( CIDRSDocFlowingParagraphFormat)argOther;
                Boolean bEqual = false;


                // The cheap checks come first. The pairwise loop runs only when the counts match,
                // so both enumerators run out together.
                if (this.m_xParagraphs.Count == other.m_xParagraphs.Count && this.m_objCoordinates.Equals(other.m_objCoordinates) && this.m_objParagraphStyle.Equals(other.m_objParagraphStyle))
                {
                    bEqual = true;
                }
                if (bEqual)
                {
                    var enumerator1 = this.m_xParagraphs.GetEnumerator();
                    var enumerator2 = other.m_xParagraphs.GetEnumerator();
                    while (enumerator1.MoveNext() && enumerator2.MoveNext())
                    {
                        var paragraph1 = enumerator1.Current;
                        var paragraph2 = enumerator2.Current;
                        if (!paragraph1.Equals(paragraph2))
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

        // property Paragraphs
        public IList<CIDRSDocParagraph> Paragraphs { get { return m_xParagraphs; } }

        // property m_xParagraphs.Count
        public int ParagraphCount { get { return m_xParagraphs.Count; } }

        // property Coordinates
        public CIDRSRect Coordinates { get { return m_objCoordinates; } }

        // property ParagraphStyle
        public CIDRSDocParagraphStyle ParagraphStyle { get { return m_objParagraphStyle; } }

        /// <summary>
        /// Gives the list, count, rectangle and style their defaults. It is called by the
        /// parameterless constructor after that constructor has already set the list and count.
        /// </summary>
        private void Init()
        {
            m_xParagraphs = new List<CIDRSDocParagraph>();
            m_iParagraphCount = 0;
            m_objCoordinates = new CIDRSRect();
            m_objParagraphStyle = new CIDRSDocParagraphStyle();
        }
    }
}
