/*
 * Describes how a table cell is drawn: horizontal and vertical alignment bytes, left and right
 * padding, a flag, color and width for each of the four borders, a font and a background color.
 * Values are set only by a constructor or op_Assign and are read back through get-only properties.
 * The font and every color are rebuilt from their components rather than stored by reference, so
 * after construction or op_Assign a style never shares them with its source. Equals compares all
 * eighteen values, handing the font and colors to their own Equals.
 */
namespace IDRSNET
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public class CIDRSDocCellStyle
    {
        /// <summary>
        /// Alignment codes are raw bytes passed through unchanged; no range is enforced here.
        /// </summary>
        private Byte m_bHAlign;
        private Byte m_bVAlign;
        private Int32 m_iLeftPadding;
        private Int32 m_iRightPadding;
        /// <summary>
        /// Each border keeps its flag, color and width separately; a color or width is kept and
        /// compared even when its flag is false.
        /// </summary>
        private Boolean m_bTopBorder;
        private Boolean m_bLeftBorder;
        private Boolean m_bBottomBorder;
        private Boolean m_bRightBorder;
        private CIDRSDocFont m_objDocFont;
        private CIDRSColor m_objBackground;
        private CIDRSColor m_objTopBorder;
        private CIDRSColor m_objLeftBorder;
        private CIDRSColor m_objBottomBorder;
        private CIDRSColor m_objRightBorder;
        private Int32 m_iTopBorderWidth;
        private Int32 m_iLeftBorderWidth;
        private Int32 m_iBottomBorderWidth;
        private Int32 m_iRightBorderWidth;

        /// <summary>
        /// CIDRSDocCell clones a style by passing another style's properties in exactly this
        /// parameter order, so reordering parameters here means updating that call as well.
        /// </summary>
        public CIDRSDocCellStyle(
            Byte bHAlign,
            Byte bVAlign,
            Int32 iLeftPadding,
            Int32 iRightPadding,
            [MarshalAs(UnmanagedType.U1)] Boolean bTopBorder,
            [MarshalAs(UnmanagedType.U1)] Boolean bLeftBorder,
            [MarshalAs(UnmanagedType.U1)] Boolean bBottomBorder,
            [MarshalAs(UnmanagedType.U1)] Boolean bRightBorder,
            CIDRSDocFont argDocFont,
            CIDRSColor argBackground,
            CIDRSColor argTopBorder,
            CIDRSColor argLeftBorder,
            CIDRSColor argBottomBorder,
            CIDRSColor argRightBorder,
            Int32 iTopBorderWidth,
            Int32 iLeftBorderWidth,
            Int32 iBottomBorderWidth,
            Int32 iRightBorderWidth)
        {
            m_bHAlign = bHAlign;
            m_bVAlign = bVAlign;
            m_iLeftPadding = iLeftPadding;
            m_iRightPadding = iRightPadding;
            // The MarshalAs(U1) attributes on the flag parameters matter only for interop
            // marshaling, where each Boolean travels as a single byte; managed callers pass them
            // normally.
            m_bTopBorder = bTopBorder;
            m_bLeftBorder = bLeftBorder;
            m_bBottomBorder = bBottomBorder;
            m_bRightBorder = bRightBorder;
            // Font is rebuilt from Size, Stretch, FamilyName, FontName, Attributes and FamilyType;
            // a null argDocFont, or any null color argument below, throws NullReferenceException.
            m_objDocFont = new CIDRSDocFont(argDocFont.Size, argDocFont.Stretch, argDocFont.FamilyName, argDocFont.FontName, argDocFont.Attributes, argDocFont.FamilyType);
            // Each color is rebuilt from its red, green and blue components so the style owns it.
            m_objBackground = new CIDRSColor(argBackground.Red, argBackground.Green, argBackground.Blue);
            m_objTopBorder = new CIDRSColor(argTopBorder.Red, argTopBorder.Green, argTopBorder.Blue);
            m_objLeftBorder = new CIDRSColor(argLeftBorder.Red, argLeftBorder.Green, argLeftBorder.Blue);
            m_objBottomBorder = new CIDRSColor(argBottomBorder.Red, argBottomBorder.Green, argBottomBorder.Blue);
            m_objRightBorder = new CIDRSColor(argRightBorder.Red, argRightBorder.Green, argRightBorder.Blue);
            m_iTopBorderWidth = iTopBorderWidth;
            m_iLeftBorderWidth = iLeftBorderWidth;
            m_iBottomBorderWidth = iBottomBorderWidth;
            m_iRightBorderWidth = iRightBorderWidth;
        }



        public CIDRSDocCellStyle()
        {
            // Defaults: zero alignment, padding and widths, no borders, and fresh default font and
            // colors.
            Init();
        }



        [SpecialName]
        public CIDRSDocCellStyle op_Assign(CIDRSDocCellStyle argStyleToAssign)
        {
            // Reference check skips rebuilding every field when a style is assigned to itself.
            if ((Object)this != (Object)argStyleToAssign)
            {
                m_bHAlign = argStyleToAssign.m_bHAlign;
                m_bVAlign = argStyleToAssign.m_bVAlign;
                m_iLeftPadding = argStyleToAssign.m_iLeftPadding;
                m_iRightPadding = argStyleToAssign.m_iRightPadding;
                m_bTopBorder = argStyleToAssign.m_bTopBorder;
                m_bLeftBorder = argStyleToAssign.m_bLeftBorder;
                m_bBottomBorder = argStyleToAssign.m_bBottomBorder;
                m_bRightBorder = argStyleToAssign.m_bRightBorder;
                // Source font and colors are read into locals and rebuilt, so the target holds no
                // reference to the source's objects.
                CIDRSDocFont font = argStyleToAssign.m_objDocFont;
                m_objDocFont = new CIDRSDocFont(font.Size, font.Stretch, font.FamilyName, font.FontName, font.Attributes, font.FamilyType);
                CIDRSColor background = argStyleToAssign.m_objBackground;
                m_objBackground = new CIDRSColor(background.Red, background.Green, background.Blue);
                CIDRSColor topBorder = argStyleToAssign.m_objTopBorder;
                m_objTopBorder = new CIDRSColor(topBorder.Red, topBorder.Green, topBorder.Blue);
                CIDRSColor leftBorder = argStyleToAssign.m_objLeftBorder;
                m_objLeftBorder = new CIDRSColor(leftBorder.Red, leftBorder.Green, leftBorder.Blue);
                CIDRSColor bottomBorder = argStyleToAssign.m_objBottomBorder;
                m_objBottomBorder = new CIDRSColor(bottomBorder.Red, bottomBorder.Green, bottomBorder.Blue);
                CIDRSColor rightBorder = argStyleToAssign.m_objRightBorder;
                m_objRightBorder = new CIDRSColor(rightBorder.Red, rightBorder.Green, rightBorder.Blue);
                m_iTopBorderWidth = argStyleToAssign.m_iTopBorderWidth;
                m_iLeftBorderWidth = argStyleToAssign.m_iLeftBorderWidth;
                m_iBottomBorderWidth = argStyleToAssign.m_iBottomBorderWidth;
                m_iRightBorderWidth = argStyleToAssign.m_iRightBorderWidth;
            }

            // Returns this for chaining, as the other op_Assign methods do.
            return this;
        }



        [return: MarshalAs(UnmanagedType.U1)]
        public override Boolean Equals(Object argOther)
        {
            // Requires the exact same runtime type; null or any other type yields false.
            if ((argOther != null) 
            && (GetType() == argOther.GetType()))
            {
                CIDRSDocCellStyle style = (CIDRSDocCellStyle)argOther;
                // Integer and flag fields are compared before the font and colors, and && stops at
                // the first mismatch. Example: two styles differing only in TopBorderWidth, 1
                // against 2, return false without calling Equals on the font or any color.
                return (m_bHAlign == style.m_bHAlign) 
                && (m_bVAlign == style.m_bVAlign) 
                && (m_iLeftPadding == style.m_iLeftPadding) 
                && (m_iRightPadding == style.m_iRightPadding) 
                && (m_bTopBorder == style.m_bTopBorder) 
                && (m_bLeftBorder == style.m_bLeftBorder) 
                && (m_bBottomBorder == style.m_bBottomBorder) 
                && (m_bRightBorder == style.m_bRightBorder) 
                && (m_iTopBorderWidth == style.m_iTopBorderWidth) 
                && (m_iLeftBorderWidth == style.m_iLeftBorderWidth) 
                && (m_iBottomBorderWidth == style.m_iBottomBorderWidth) 
                && (m_iRightBorderWidth == style.m_iRightBorderWidth) 
                && m_objDocFont.Equals(style.m_objDocFont) 
                && m_objBackground.Equals(style.m_objBackground) 
                && m_objTopBorder.Equals(style.m_objTopBorder) 
                && m_objLeftBorder.Equals(style.m_objLeftBorder) 
                && m_objBottomBorder.Equals(style.m_objBottomBorder) 
                && m_objRightBorder.Equals(style.m_objRightBorder);
            }

            return false;
        }



        /// <summary>
        /// Raw alignment byte exactly as stored.
        /// </summary>
        public Byte HAlign
        {
            get
            {
                return m_bHAlign;
            }
        }



        public Byte VAlign
        {
            get
            {
                return m_bVAlign;
            }
        }



        /// <summary>
        /// Padding as given at construction; neither sign nor range is checked.
        /// </summary>
        public Int32 LeftPadding
        {
            get
            {
                return m_iLeftPadding;
            }
        }



        public Int32 RightPadding
        {
            get
            {
                return m_iRightPadding;
            }
        }



        /// <summary>
        /// Flag getters carry MarshalAs(U1) so interop callers receive a one-byte Boolean.
        /// </summary>
        public Boolean HasTopBorder
        {
            [return: MarshalAs(UnmanagedType.U1)] 
            get
            {
                return m_bTopBorder;
            }
        }



        public Boolean HasLeftBorder
        {
            [return: MarshalAs(UnmanagedType.U1)] 
            get
            {
                return m_bLeftBorder;
            }
        }



        public Boolean HasBottomBorder
        {
            [return: MarshalAs(UnmanagedType.U1)] 
            get
            {
                return m_bBottomBorder;
            }
        }



        public Boolean HasRightBorder
        {
            [return: MarshalAs(UnmanagedType.U1)] 
            get
            {
                return m_bRightBorder;
            }
        }



        /// <summary>
        /// Returns the style's own font object, not a copy.
        /// </summary>
        public CIDRSDocFont Font
        {
            get
            {
                return m_objDocFont;
            }
        }



        /// <summary>
        /// Colors are returned by reference; they are the same objects Equals compares.
        /// </summary>
        public CIDRSColor BackgroundColor
        {
            get
            {
                return m_objBackground;
            }
        }



        public CIDRSColor TopBorderColor
        {
            get
            {
                return m_objTopBorder;
            }
        }



        public CIDRSColor LeftBorderColor
        {
            get
            {
                return m_objLeftBorder;
            }
        }



        public CIDRSColor BottomBorderColor
        {
            get
            {
                return m_objBottomBorder;
            }
        }



        public CIDRSColor RightBorderColor
        {
            get
            {
                return m_objRightBorder;
            }
        }



        /// <summary>
        /// Border widths do not depend on the HasTopBorder-style flags and are returned as stored.
        /// </summary>
        public Int32 TopBorderWidth
        {
            get
            {
                return m_iTopBorderWidth;
            }
        }



        public Int32 LeftBorderWidth
        {
            get
            {
                return m_iLeftBorderWidth;
            }
        }



        public Int32 BottomBorderWidth
        {
            get
            {
                return m_iBottomBorderWidth;
            }
        }



        public Int32 RightBorderWidth
        {
            get
            {
                return m_iRightBorderWidth;
            }
        }



        /// <summary>
        /// Reset used by the default constructor; creates new font and color objects so defaults
        /// are not shared between styles.
        /// </summary>
        private void Init()
        {
            m_bHAlign = 0;
            m_bVAlign = 0;
            m_iLeftPadding = 0;
            m_iRightPadding = 0;
            m_bTopBorder = false;
            m_bLeftBorder = false;
            m_bBottomBorder = false;
            m_bRightBorder = false;
            m_objDocFont = new CIDRSDocFont();
            m_objBackground = new CIDRSColor();
            m_objTopBorder = new CIDRSColor();
            m_objLeftBorder = new CIDRSColor();
            m_objBottomBorder = new CIDRSColor();
            m_objRightBorder = new CIDRSColor();
            m_iTopBorderWidth = 0;
            m_iLeftBorderWidth = 0;
            m_iBottomBorderWidth = 0;
            m_iRightBorderWidth = 0;
        }
    }
}
