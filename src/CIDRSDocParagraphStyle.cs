/*
 * Describes paragraph formatting: an alignment byte, four margins, a line height, body and
 * drop-cap fonts, foreground and background colors, a first-line indent, and a list of tabulations
 * with its count. Fonts and colors are rebuilt from their components on construction and in
 * op_Assign, while tabulation objects are copied into a new list by reference. Equals checks every
 * scalar, font and color plus the stored count, then walks the two tabulation lists pairwise. The
 * tabulation count is recorded while the list is filled and is not recalculated later.
 */
namespace IDRSNET
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public class CIDRSDocParagraphStyle
    {
        /// <summary>
        /// Alignment as a raw byte; no range is enforced.
        /// </summary>
        private Byte m_bAlign;
        private Int32 m_iTopMargin;
        private Int32 m_iLeftMargin;
        private Int32 m_iRightMargin;
        private Int32 m_iBottomMargin;
        private Int32 m_iLineHeight;
        private CIDRSDocFont m_objFont;
        /// <summary>
        /// Separate font for the drop capital, held and compared independently of m_objFont.
        /// </summary>
        private CIDRSDocFont m_objFontDropCap;
        private CIDRSColor m_objForeground;
        private CIDRSColor m_objBackground;
        private Int32 m_iFirstLineIndent;
        /// <summary>
        /// Holds references to the caller's tabulation objects; only the list itself is owned.
        /// </summary>
        private List<CIDRSDocParagraphTabulation> m_xParagraphTabulations;
        /// <summary>
        /// Size of the list taken while filling it; edits through ParagraphTabulations do not
        /// change it.
        /// </summary>
        private Int32 m_iParagraphTabulationCount;

        /// <summary>
        /// argFont, argFontDropCap, argForeground, argBackground and argParaTabs are each
        /// dereferenced without a check, so a null in any of them throws NullReferenceException.
        /// </summary>
        public CIDRSDocParagraphStyle(
            Byte bAlign,
            Int32 iTopMargin,
            Int32 iLeftMargin,
            Int32 iRightMargin,
            Int32 iBottomMargin,
            Int32 iLineHeight,
            CIDRSDocFont argFont,
            CIDRSDocFont argFontDropCap,
            CIDRSColor argForeground,
            CIDRSColor argBackground,
            Int32 iFirstLineIndent,
            IEnumerable<CIDRSDocParagraphTabulation> argParaTabs)
        {
            m_bAlign = bAlign;
            m_iTopMargin = iTopMargin;
            m_iLeftMargin = iLeftMargin;
            m_iRightMargin = iRightMargin;
            m_iBottomMargin = iBottomMargin;
            m_iLineHeight = iLineHeight;
            // Both fonts are rebuilt from Size, Stretch, FamilyName, FontName, Attributes and
            // FamilyType, giving the style its own font objects.
            m_objFont = new CIDRSDocFont(argFont.Size, argFont.Stretch, argFont.FamilyName, argFont.FontName, argFont.Attributes, argFont.FamilyType);
            m_objFontDropCap = new CIDRSDocFont(argFontDropCap.Size, argFontDropCap.Stretch, argFontDropCap.FamilyName, argFontDropCap.FontName, argFontDropCap.Attributes, argFontDropCap.FamilyType);
            m_objForeground = new CIDRSColor(argForeground.Red, argForeground.Green, argForeground.Blue);
            m_objBackground = new CIDRSColor(argBackground.Red, argBackground.Green, argBackground.Blue);
            m_iFirstLineIndent = iFirstLineIndent;
            m_xParagraphTabulations = new List<CIDRSDocParagraphTabulation>();
            // Counts while copying: three tabulations give m_iParagraphTabulationCount 3, and an
            // empty sequence gives 0.
            var tabulationEnumerator = argParaTabs.GetEnumerator();
            var tabulationCount = 0;
            if (tabulationEnumerator.MoveNext())
            {
                do
                {
                    ++tabulationCount;
                    m_xParagraphTabulations.Add(tabulationEnumerator.Current);
                }
                while (tabulationEnumerator.MoveNext());
            }

            m_iParagraphTabulationCount = tabulationCount;
        }



        public CIDRSDocParagraphStyle()
        {
            Init();
        }



        [SpecialName]
        public CIDRSDocParagraphStyle op_Assign(CIDRSDocParagraphStyle argStyleToAssign)
        {
            // Self-assignment guard: without it the tabulation list would be replaced by an empty
            // one before being copied from, dropping every tabulation while the count stayed.
            if ((Object)this != (Object)argStyleToAssign)
            {
                m_bAlign = argStyleToAssign.m_bAlign;
                m_iTopMargin = argStyleToAssign.m_iTopMargin;
                m_iLeftMargin = argStyleToAssign.m_iLeftMargin;
                m_iRightMargin = argStyleToAssign.m_iRightMargin;
                m_iBottomMargin = argStyleToAssign.m_iBottomMargin;
                m_iLineHeight = argStyleToAssign.m_iLineHeight;
                CIDRSDocFont font = argStyleToAssign.m_objFont;
                m_objFont = new CIDRSDocFont(font.Size, font.Stretch, font.FamilyName, font.FontName, font.Attributes, font.FamilyType);
                CIDRSDocFont fontDropCap = argStyleToAssign.m_objFontDropCap;
                m_objFontDropCap = new CIDRSDocFont(fontDropCap.Size, fontDropCap.Stretch, fontDropCap.FamilyName, fontDropCap.FontName, fontDropCap.Attributes, fontDropCap.FamilyType);
                CIDRSColor foreground = argStyleToAssign.m_objForeground;
                m_objForeground = new CIDRSColor(foreground.Red, foreground.Green, foreground.Blue);
                CIDRSColor background = argStyleToAssign.m_objBackground;
                m_objBackground = new CIDRSColor(background.Red, background.Green, background.Blue);
                m_iFirstLineIndent = argStyleToAssign.m_iFirstLineIndent;
                m_iParagraphTabulationCount = argStyleToAssign.m_iParagraphTabulationCount;
                m_xParagraphTabulations = new List<CIDRSDocParagraphTabulation>();
                {
                    var tabulationEnumerator = argStyleToAssign.m_xParagraphTabulations.GetEnumerator();
                    if (tabulationEnumerator.MoveNext())
                    {
                        do
                        {
                            m_xParagraphTabulations.Add(tabulationEnumerator.Current);
                        }
                        while (tabulationEnumerator.MoveNext());
                    }
                }
            }

            return this;
        }



        [return: MarshalAs(UnmanagedType.U1)]
        public override Boolean Equals(Object argOther)
        {
            if ((argOther != null) 
            && (GetType() == argOther.GetType()))
            {
                CIDRSDocParagraphStyle otherStyle = (CIDRSDocParagraphStyle)argOther;
                // Scalars, fonts, colors and the stored tabulation count are compared first; &&
                // stops at the first mismatch.
                Boolean isEqual = (m_bAlign == otherStyle.m_bAlign) 
                && (m_iTopMargin == otherStyle.m_iTopMargin) 
                && (m_iLeftMargin == otherStyle.m_iLeftMargin) 
                && (m_iRightMargin == otherStyle.m_iRightMargin) 
                && (m_iBottomMargin == otherStyle.m_iBottomMargin) 
                && (m_iLineHeight == otherStyle.m_iLineHeight) 
                && m_objFont.Equals(otherStyle.m_objFont) 
                && m_objFontDropCap.Equals(otherStyle.m_objFontDropCap) 
                && m_objForeground.Equals(otherStyle.m_objForeground) 
                && m_objBackground.Equals(otherStyle.m_objBackground) 
                && (m_iFirstLineIndent == otherStyle.m_iFirstLineIndent) 
                && (m_iParagraphTabulationCount == otherStyle.m_iParagraphTabulationCount);
                var ownTabulations = m_xParagraphTabulations.GetEnumerator();
                var otherTabulations = otherStyle.m_xParagraphTabulations.GetEnumerator();
                // Pairwise tabulation walk that ends on the first unequal pair or when either list
                // runs out. Two styles with no tabulations skip straight to true.
                if (isEqual)
                {
                    do
                    {
                        if (!ownTabulations.MoveNext() || !otherTabulations.MoveNext())
                        {
                            break;
                        }
                        CIDRSDocParagraphTabulation otherTabulation = otherTabulations.Current;
                        CIDRSDocParagraphTabulation ownTabulation = ownTabulations.Current;
                        isEqual = isEqual && ownTabulation.Equals(otherTabulation);
                    }
                    while (isEqual);
                }

                return isEqual;
            }

            return false;
        }



        public Byte Align
        {
            get
            {
                return m_bAlign;
            }
        }



        public Int32 TopMargin
        {
            get
            {
                return m_iTopMargin;
            }
        }



        public Int32 LeftMargin
        {
            get
            {
                return m_iLeftMargin;
            }
        }



        public Int32 RightMargin
        {
            get
            {
                return m_iRightMargin;
            }
        }



        public Int32 BottomMargin
        {
            get
            {
                return m_iBottomMargin;
            }
        }



        /// <summary>
        /// Line height exactly as stored in m_iLineHeight.
        /// </summary>
        public Int32 DocLineHeight
        {
            get
            {
                return m_iLineHeight;
            }
        }



        public CIDRSDocFont Font
        {
            get
            {
                return m_objFont;
            }
        }



        public CIDRSDocFont FontDropCap
        {
            get
            {
                return m_objFontDropCap;
            }
        }



        public CIDRSColor ForegroundColor
        {
            get
            {
                return m_objForeground;
            }
        }



        public CIDRSColor BackgroundColor
        {
            get
            {
                return m_objBackground;
            }
        }



        /// <summary>
        /// Exposes m_iFirstLineIndent as stored.
        /// </summary>
        public Int32 FirstDocLineIndent
        {
            get
            {
                return m_iFirstLineIndent;
            }
        }



        public Int32 ParagraphTabulationCount
        {
            get
            {
                return m_iParagraphTabulationCount;
            }
        }



        /// <summary>
        /// Live list rather than a copy; changes through it reach this style and its Equals, but
        /// not ParagraphTabulationCount.
        /// </summary>
        public IList<CIDRSDocParagraphTabulation> ParagraphTabulations
        {
            get
            {
                return m_xParagraphTabulations;
            }
        }



        /// <summary>
        /// Reset used by the default constructor: zero scalars, new default fonts and colors, and
        /// an empty tabulation list with count 0.
        /// </summary>
        private void Init()
        {
            m_bAlign = 0;
            m_iTopMargin = 0;
            m_iLeftMargin = 0;
            m_iRightMargin = 0;
            m_iBottomMargin = 0;
            m_iLineHeight = 0;
            m_iFirstLineIndent = 0;
            m_objFont = new CIDRSDocFont();
            m_objFontDropCap = new CIDRSDocFont();
            m_objForeground = new CIDRSColor();
            m_objBackground = new CIDRSColor();
            m_xParagraphTabulations = new List<CIDRSDocParagraphTabulation>();
            m_iParagraphTabulationCount = 0;
        }
    }
}
